using System;

namespace NorvoFen.Main.Main.LeftLayoutSection.BaseEdit
{
    public class ExpandCollapseChangedEventArgs : EventArgs
    {
        public bool Expanded { get; set; }

        /// <summary>True when the change came from the preview's selection, not from a click in the panel.</summary>
        public bool FromExternal { get; set; }
    }
}
