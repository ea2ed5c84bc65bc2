using System.Drawing;

namespace TellaRa.ColorSelectionNewControlsWithAlpha.Swatches.BackendViewInfos
{
    /// <summary>
    /// Internal class that just identifies some kind of hit on form.
    /// </summary>
    internal sealed class HitTestResult
    {
        public HitLocation HitLocation { get; set; }

        public Point Location { get; set; }

        public int Index { get; set; }
    }
}
