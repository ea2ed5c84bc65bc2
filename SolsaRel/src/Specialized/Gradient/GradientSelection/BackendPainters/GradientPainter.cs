/*
 * Draws the gradient preview strip in layers: a texture fill from a skin resource, an optional
 * solid background, a horizontal gradient built from the stop marks, and finally a border. Paint
 * derives a 32-pixel-high strip inset by the left and right paddings, skips drawing when the clip
 * rectangle misses it, and unwraps the stop marks before calling CorePaint. CorePaint can also be
 * called directly with any rectangle and background color.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using SolsaRel.Skinning;
using SolsaRel.Specialized.Gradient.GradientSelection.BackendDimensions;
using SolsaRel.Specialized.Gradient.GradientSelection.BackendInfos;
using SolsaRel.Specialized.Gradient.GradientSelection.Configuration;

namespace SolsaRel.Specialized.Gradient.GradientSelection.BackendPainters
{
    static class GradientPainter
    {
        public static void Paint(Graphics graphics, Rectangle clipRectangle, int totalWidth, IEnumerable<BackendStopMarkWrapper>? stopMarks)
        {
            // The height of 32 matches the hit test, which treats Y up to 32 as the gradient area;
            // with paddings of 10 each and totalWidth 300 the strip is x 10, width 280.
            var drawRect = new Rectangle(DimensionInfos.GradientAreaPaddingLeft, 0, totalWidth - DimensionInfos.GradientAreaPaddingLeft - DimensionInfos.GradientAreaPaddingRight, 32);
            if (!clipRectangle.IntersectsWith(drawRect))
            {
                return;
            }

            // Null stop marks stay null, so CorePaint then draws only the texture and the border.
            CorePaint(graphics, drawRect, stopMarks?.Select(s => s.UnderlyingStopMark).ToList(), null);
        }

        public static void CorePaint(Graphics graphics, Rectangle drawRect, IList<GradientStopMark>? stopMarks, Color? backgroundColor)
        {
            using (var transparentImageBrush = new TextureBrush(SkinningResourcesHolder.X56))
            {
                graphics.FillRectangle(transparentImageBrush, drawRect);
            }

            if (backgroundColor != null)
            {
                graphics.FillRectangle(SkinHelper.GetUntranslatedBrush(backgroundColor.Value), drawRect);
            }
            
            if (stopMarks != null && stopMarks.Any())
            {
                // Clones pinned at 0 and 100 percent are added so the blend positions span the
                // whole brush, because ColorBlend needs its first position at 0 and its last at 1.
                // For example, red at 20 and blue at 70 give positions 0, 0.2, 0.7, 1 with colors
                // red, red, blue, blue. Cloning keeps the caller's marks unchanged.
                var first = stopMarks.First().Clone();
                first.PercentagePosition = 0f;

                var last = stopMarks.Last().Clone();
                last.PercentagePosition = 100f;

                var fixedStopMarks = new List<GradientStopMark>()
                {
                    first
                };
                fixedStopMarks.AddRange(stopMarks);
                fixedStopMarks.Add(last);

                var colors = new List<Color>();
                var offsets = new List<Single>();
                foreach (var stopMark in fixedStopMarks)
                {
                    float offset = stopMark.PercentagePosition / 100f;
                    colors.Add(stopMark.Color);
                    offsets.Add(offset);
                }

                var colorBlend = new ColorBlend()
                {
                    Colors = colors.ToArray(),
                    Positions = offsets.ToArray()
                };

                // Both points lie on the top edge, so color varies only with x; the two end colors
                // passed here are superseded by InterpolationColors.
                using (var gradientBrush = new LinearGradientBrush(new Point(drawRect.Left, drawRect.Top), new Point(drawRect.Right, drawRect.Top), first.Color, last.Color))
                {
                    gradientBrush.InterpolationColors = colorBlend;

                    var fillRect = drawRect;
                    graphics.FillRectangle(gradientBrush, fillRect);
                }
            }

            // One is subtracted because DrawRectangle with a one-pixel pen draws the right and
            // bottom edges one pixel beyond the given size, which would fall outside drawRect.
            var borderRect = new Rectangle(drawRect.Left, drawRect.Top, drawRect.Width - 1, drawRect.Height - 1);
            graphics.DrawRectangle(SkinHelper.GetUntranslatedPen(DimensionInfos.Colors.GradientBorderColor), borderRect);
        }
    }
}
