/*
 * Classifies a point for mouse handling. Any point with Y up to 32 counts as the gradient area and
 * any lower point counts as the stop-mark row. In that row, the first mark whose draw rectangle
 * spans the point's X is reported.
 */
using System.Collections.Generic;
using System.Drawing;


using NorvoFen.ExtendedControls.Core.Specialized.Gradient.GradientSelection.BackendInfos;

namespace NorvoFen.ExtendedControls.Core.Specialized.Gradient.GradientSelection.BackendViewInfos
{
    internal static class FullViewInfo
    {
        public static HitTestResult HitTest(Point location,
                                            IEnumerable<BackendStopMarkWrapper> stopMarks,
                                            int totalWidth)
        {
            var rHitTestResult = new HitTestResult
            {
                Location = location
            };

            // The Y test is inclusive and X is not checked here, so points in the side paddings
            // also count as gradient area.
            if (location.Y <= 32)
            {
                rHitTestResult.IsOnGradientArea = true;
            }
            else
            {
                rHitTestResult.IsOnStopMarkArea = true;
                if (stopMarks != null)
                {
                    foreach (var rStopMark in stopMarks)
                    {
                        Rectangle rects = rStopMark.GetDrawRect(totalWidth);
                        // Only X is compared, with Right exclusive. When rectangles overlap, the
                        // earliest mark in the sequence wins; if none match, StopMark stays null.
                        if (location.X >= rects.Left && location.X < rects.Right)
                        {
                            rHitTestResult.StopMark = rStopMark;
                            break;
                        }
                    }
                }
            }

            return rHitTestResult;
        }
    }
}
