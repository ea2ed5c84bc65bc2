/*
 * Draws one stop mark: an image chosen by its state, placed at the top-left of the mark's draw
 * rectangle, then a patch filled with the mark's color at a fixed offset and size inside that
 * image. Marks whose rectangle misses the clip rectangle are skipped.
 */
using System.Drawing;
using SolsaRel.Skinning;
using SolsaRel.Specialized.Gradient.GradientSelection.BackendDimensions;
using SolsaRel.Specialized.Gradient.GradientSelection.BackendInfos;
using SolsaRel.Specialized.Gradient.GradientSelection.BackendViewInfos;
using SolsaRel.Specialized.Gradient.GradientSelection.Configuration;

namespace SolsaRel.Specialized.Gradient.GradientSelection.BackendPainters
{
    static class OneStopMarkPainter
    {
        public static void Paint(Graphics graphics, Rectangle clipRectangle, int totalWidth, BackendStopMarkWrapper stopMark)
        {
            var drawRect = stopMark.GetDrawRect(totalWidth);

            if (!clipRectangle.IntersectsWith(drawRect))
            {
                return;
            }

            Image image;

            // Pressed takes priority over hover when both flags are set; with neither flag set,
            // the normal image is used.
            if (stopMark.State.HasFlag(StopMarkState.Pressed))
            {
                image = DimensionInfos.StopMarkImagePressed;
            }
            else if (stopMark.State.HasFlag(StopMarkState.Hover))
            {
                image = DimensionInfos.StopMarkImageHover;
            }
            else
            {
                image = DimensionInfos.StopMarkImageNormal;
            }

            var pos = drawRect;
            // DrawImageUnscaled keeps the image's own size, so the draw rectangle supplies only
            // its position.
            graphics.DrawImageUnscaled(image, pos.Location);

            // The patch is placed relative to the image location; for example, an offset of (3,5)
            // from a mark at (40,34) puts the patch at (43,39).
            var contentColorDrawRect = new Rectangle(pos.Left + DimensionInfos.StopMarkContentColorOffset.X, pos.Top + DimensionInfos.StopMarkContentColorOffset.Y, DimensionInfos.StopMarkContentColorSize.Width, DimensionInfos.StopMarkContentColorSize.Height);
            graphics.FillRectangle(SkinHelper.GetUntranslatedBrush(stopMark.UnderlyingStopMark.Color), contentColorDrawRect);
        }
    }
}
