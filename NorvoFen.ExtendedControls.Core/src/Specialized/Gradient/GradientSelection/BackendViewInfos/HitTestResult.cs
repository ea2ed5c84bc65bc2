/*
 * Holds where a hit test landed. Both extension methods treat a null result as a miss.
 */
using System.Drawing;


using NorvoFen.ExtendedControls.Core.Specialized.Gradient.GradientSelection.BackendInfos;

namespace NorvoFen.ExtendedControls.Core.Specialized.Gradient.GradientSelection.BackendViewInfos
{
    internal class HitTestResult
    {
        public Point Location { get; set; }

        public bool IsOnGradientArea { get; set; }

        public bool IsOnStopMarkArea { get; set; }

        public BackendStopMarkWrapper StopMark { get; set; }
    }

    internal static class HitTestResultExtensions
    {
        public static bool IsOnEmptyStopMarkArea(this HitTestResult r)
        {
            // True only in the stop-mark row at a point covered by no mark. A null result gives
            // false.
            return r != null && r.IsOnStopMarkArea && r.StopMark == null;
        }

        public static bool IsOnStopMark(this HitTestResult one)
        {
            return one?.StopMark != null;
        }
    }
}
