/*
 * Pairs a pointer position with the region the hit test found it in.
 */
using System.Drawing;

namespace TellaRa.ColorSelectionNewControlsWithAlpha.ColorAreaAndSliders.BackendViewInfos
{
    internal sealed class HitTestResult
    {
        public HitLocation HitLocation { get; set; }

        public Point Location { get; set; }
    }
}
