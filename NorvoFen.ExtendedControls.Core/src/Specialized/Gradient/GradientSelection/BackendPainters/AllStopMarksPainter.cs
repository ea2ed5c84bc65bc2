/*
 * Paints the stop marks one at a time by handing each to OneStopMarkPainter, which skips any mark
 * outside the clip rectangle.
 */
using System.Collections.Generic;
using System.Drawing;

using NorvoFen.ExtendedControls.Core.Specialized.Gradient.GradientSelection.BackendInfos;

namespace NorvoFen.ExtendedControls.Core.Specialized.Gradient.GradientSelection.BackendPainters
{
    internal static class AllStopMarksPainter
    {
        public static void Paint(Graphics graphics,
                                 Rectangle clipRectangle,
                                 int totalWidth,
                                 IEnumerable<BackendStopMarkWrapper> stopMarks)
        {
            // A null sequence draws nothing and an empty one loops zero times. Marks are drawn in
            // enumeration order, so where they overlap a later mark covers an earlier one.
            if (stopMarks == null)
            {
                return;
            }

            foreach (var rStopMark in stopMarks)
            {
                OneStopMarkPainter.Paint(graphics,
                                         clipRectangle,
                                         totalWidth,
                                         rStopMark);
            }
        }
    }
}
