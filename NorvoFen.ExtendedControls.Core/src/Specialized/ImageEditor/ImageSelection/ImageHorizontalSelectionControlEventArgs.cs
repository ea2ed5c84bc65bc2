/*
 * Event argument types for the image selection control. The cancelable type is filled before the
 * selected index changes and carries the previous and new index and entry; the others report a
 * completed change, a Ctrl+click and a right-click. Their setters are internal, so only this
 * assembly fills them.
 */
using System;

namespace NorvoFen.ExtendedControls.Core.Specialized.ImageEditor.ImageSelection
{
    /// <summary>
    /// Setting Cancel keeps the current selection and suppresses the changed event.
    /// </summary>
    public class SelectedImageChangingEventArgs : System.ComponentModel.CancelEventArgs
    {
        public int PreviousSelectedIndex { get; internal set; }
        public int NewSelectedIndex { get; internal set; }

        public BaseImageSelectionInfo PreviousSelectedBaseImageSelection { get; internal set; }
        public BaseImageSelectionInfo NewSelectedBaseImageSelection { get; internal set; }
    }
    
    public class SelectedImageChangedEventArgs : EventArgs
    {
        public int SelectedIndex { get; internal set; }
        public BaseImageSelectionInfo SelectedBaseImageSelection { get; internal set; }
    }

    public class ImageSpecialClickEventArgs : EventArgs
    {
        public int Index { get; internal set; }
        public BaseImageSelectionInfo BaseImageSelection { get; internal set; }
    }

    public class ImageRightClickEventArgs : EventArgs
    {
        public int SelectedIndex { get; internal set; }
        public BaseImageSelectionInfo SelectedBaseImageSelection { get; internal set; }
    }
}
