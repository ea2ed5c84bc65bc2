/*
 * Public entry for drawing a gradient into any rectangle. It forwards to
 * GradientPainter.CorePaint, which paints the checkerboard, the given background colour, the
 * gradient and a border.
 */
using System.Drawing;

using NorvoFen.ExtendedControls.Core.Specialized.Gradient.GradientSelection.BackendPainters;
using NorvoFen.ExtendedControls.Core.Specialized.Gradient.GradientSelection.Configuration;

namespace NorvoFen.ExtendedControls.Core.Specialized.Gradient.GradientSelection.Frontend
{
    public static class GradientDrawingHelper
    {
        public static void DrawGradient(Graphics graphics,
                                        Rectangle rect,
                                        GradientStopMark[] stopMarks,
                                        Color backgroundColor)
        {
            // A non-nullable Color is passed, so the background fill always runs on this path,
            // unlike GradientPainter.Paint, which passes null.
            GradientPainter.CorePaint(graphics,
                                      rect,
                                      stopMarks,
                                      backgroundColor);
        }
    }
}
