/*
 * Draws a gradient for given stop marks and a background colour by handing all arguments to the
 * gradient painter unchanged.
 */
using System.Drawing;
using SolsaRel.Specialized.Gradient.GradientSelection.BackendPainters;
using SolsaRel.Specialized.Gradient.GradientSelection.Configuration;

namespace SolsaRel.Specialized.Gradient.GradientSelection.Frontend
{
  public static class GradientDrawingHelper
  {
    public static void DrawGradient(Graphics graphics, Rectangle rect, GradientStopMark[] stopMarks,
      Color backgroundColor)
    {
      GradientPainter.CorePaint(graphics, rect, stopMarks, backgroundColor);
    }
  }
}
