/*
 * Paints the stop marks in sequence order, handing each to the single-mark painter with the same
 * graphics, clip rectangle and total width; a null sequence paints nothing.
 */
using System.Collections.Generic;
using System.Drawing;
using SolsaRel.Specialized.Gradient.GradientSelection.BackendInfos;

namespace SolsaRel.Specialized.Gradient.GradientSelection.BackendPainters
{
    static class AllStopMarksPainter
    {
        public static void Paint(Graphics graphics, Rectangle clipRectangle, int totalWidth, IEnumerable<BackendStopMarkWrapper> stopMarks)
        {
            if (stopMarks == null)
            {
                return;
            }

            foreach (var stopMark in stopMarks)
            {
                OneStopMarkPainter.Paint(graphics, clipRectangle, totalWidth, stopMark);
            }
        }
    }
}
