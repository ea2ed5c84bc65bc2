/*
 * Paints one stop mark. It picks the pressed, hover or normal marker image from the mark's state
 * and draws it unscaled at the mark's draw rectangle. It then fills a small inner rectangle with
 * the mark's colour. The rectangle comes from GetDrawRect on the wrapper, the same call
 * FullViewInfo.HitTest uses to find which mark a point is on.
 */
using System.Drawing;

using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ExtendedControls.Core.Specialized.Gradient.GradientSelection.BackendDimensions;
using NorvoFen.ExtendedControls.Core.Specialized.Gradient.GradientSelection.BackendInfos;
using NorvoFen.ExtendedControls.Core.Specialized.Gradient.GradientSelection.BackendViewInfos;

namespace NorvoFen.ExtendedControls.Core.Specialized.Gradient.GradientSelection.BackendPainters
{
    internal static class OneStopMarkPainter
    {
        public static void Paint(Graphics graphics,
                                 Rectangle clipRectangle,
                                 int totalWidth,
                                 BackendStopMarkWrapper stopMark)
        {
            Rectangle rDrawRect = stopMark.GetDrawRect(totalWidth);
            // A mark whose rectangle lies outside the clip area is skipped entirely.
            if (!clipRectangle.IntersectsWith(rDrawRect))
            {
                return;
            }

            Image rImage = null;
            // Pressed is tested first, so it wins when both Pressed and Hover are set.
            if (stopMark.State.HasFlag(StopMarkState.Pressed))
            {
                rImage = DimensionInfos.StopMarkImagePressed;
            }
            else if (stopMark.State.HasFlag(StopMarkState.Hover))
            {
                rImage = DimensionInfos.StopMarkImageHover;
            }
            else
            {
                rImage = DimensionInfos.StopMarkImageNormal;
            }

            var rLocation = rDrawRect.Location;
            // DrawImageUnscaled draws the image at its own size, so only the location of rDrawRect
            // matters here.
            graphics.DrawImageUnscaled(rImage,
                                       rLocation);

            // The colour swatch sits at a fixed offset from the marker's top-left corner and has a
            // fixed size, independent of rDrawRect's size.
            Rectangle rColorDrawRect = new Rectangle(rLocation.X + DimensionInfos.StopMarkContentColorOffset.X,
                                                     rLocation.Y + DimensionInfos.StopMarkContentColorOffset.Y,
                                                     DimensionInfos.StopMarkContentColorSize.Width,
                                                     DimensionInfos.StopMarkContentColorSize.Height);


            graphics.FillRectangle(ProducerSkinManager.Instance.GetUntranslatedBrush(stopMark.UnderlyingStopMark.Color),
                                   rColorDrawRect);
        }
    }
}
