/*
 * Classifies a mouse location for the gradient editor. Points with Y at most 32 lie on the
 * gradient strip, and anything lower lies on the stop mark row, where the first mark whose draw
 * rectangle spans the X coordinate is attached. The extension methods ask whether a hit is on a
 * mark or on empty mark-row space, and a null result counts as neither.
 */
using System.Collections.Generic;
using System.Drawing;
using SolsaRel.Specialized.Gradient.GradientSelection.BackendInfos;

namespace SolsaRel.Specialized.Gradient.GradientSelection.BackendViewInfos
{
    static class FullViewInfo
    {
        public static HitTestResult HitTest(Point location, IEnumerable<BackendStopMarkWrapper>? stopMarks, int totalWidth)
        {
            var result = new HitTestResult()
            {
                Location = location,
            };

            // The bound of 32 matches the height of the painted gradient strip; below it, only X
            // is compared, so any lower Y counts as the mark row.
            if (location.Y <= 32)
            {
                result.IsOnGradientArea = true;
            }
            else
            {
                result.IsOnStopMarkArea = true;

                if (stopMarks != null)
                {
                    foreach (var stopMark in stopMarks)
                    {
                        var rect = stopMark.GetDrawRect(totalWidth);
                        var mousePos = location.X;
                        // Left is inclusive and Right exclusive; when marks overlap, the earliest
                        // in sequence order wins.
                        if (mousePos >= rect.Left && mousePos < rect.Right)
                        {
                            result.StopMark = stopMark;
                            break;
                        }
                    }                    
                }                    
            }

            return result;
        }

    }

    class HitTestResult
    {
        public Point Location { get; set; }
        public bool IsOnGradientArea { get; set; }
        public bool IsOnStopMarkArea { get; set; }
        public BackendStopMarkWrapper? StopMark { get; set; }
    }

    static class HitTestResultExtensions
    {
        public static bool IsOnEmptyStopMarkArea(this HitTestResult r)
        {
            return r != null && r.IsOnStopMarkArea && r.StopMark == null;
        }

        public static bool IsOnStopMark(this HitTestResult one)
        {
            return one != null && one.StopMark != null;
        }
    }
}
