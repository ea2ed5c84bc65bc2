/*
 * Paints the transparency slider in three layers. First a tiled checkerboard, then a vertical
 * gradient of the selected color from opaque at the top to fully transparent at the bottom, then a
 * border that takes the hover color while the hit test reports AlphaSlider. Two side markers at
 * the current alpha are drawn last so they stay on top. The slider rectangle comes from
 * FullViewInfo, but the marker X repeats that offset by hand.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using TellaRa.Colors;
using TellaRa.ColorSelectionNewControlsWithAlpha.ColorAreaAndSliders.BackendDimensions;
using TellaRa.ColorSelectionNewControlsWithAlpha.ColorAreaAndSliders.BackendViewInfos;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace TellaRa.ColorSelectionNewControlsWithAlpha.ColorAreaAndSliders.BackendPainters
{
    internal static class AlphaSliderPainter
    {
        public static void Paint(Graphics graphics, Rectangle fullRectangle, HslColor selectedColor,
            HitTestResult hit, bool allowAlpha)
        {
            // With transparency disallowed nothing is drawn at all, not even the border.
            if (!allowAlpha)
            {
                return;
            }

            drawBackground(graphics, selectedColor, hit);

            drawCaret(graphics, selectedColor);
        }

        private static void drawCaret(Graphics graphics, HslColor selectedColor)
        {
            var caretPosY = getCaretPosY(selectedColor);

            // Half the marker height is subtracted so the marker images are centred vertically on
            // the caret row.
            var rectCenter = DimensionInfos.IndicatorLeftSideImage.Height / 2;

            // This must stay equal to the X in GetAlphaSliderRectangle. The right marker is placed
            // so that its right edge meets the slider's 30-pixel right edge.
            var rectangleX = DimensionInfos.ControlPadding + 200
                                                           + 10 + 30 + 10;

            var leftCaretPos = new Point(rectangleX, caretPosY - rectCenter);
            var rightCaretPos = new Point(rectangleX + 30 - DimensionInfos.IndicatorRightSideImage.Width,
                caretPosY - rectCenter);

            graphics.DrawImageUnscaled(DimensionInfos.IndicatorLeftSideImage, leftCaretPos);
            graphics.DrawImageUnscaled(DimensionInfos.IndicatorRightSideImage, rightCaretPos);
        }

        private static int getCaretPosY(HslColor selectedColor)
        {
            var sliderRectangle = FullViewInfo.GetAlphaSliderRectangle();

            var prelimCaretPos = selectedColor.Alpha;

            var destHeight = (double) sliderRectangle.Height;
            var factor = destHeight / 255.0;

            // Alpha 255 maps to the top and alpha 0 to the bottom. For example, with height 200
            // and alpha 51: 200/255 × 204 = 160, so the caret sits at Top+160. Alpha 0 gives
            // Top+200, the slider's exclusive bottom edge.
            var normalPos = factor * (255.0 - prelimCaretPos);

            var caretPosY = sliderRectangle.Top + (int) normalPos;

            return caretPosY;
        }

        private static void drawBackground(Graphics graphics, HslColor selectedColor, HitTestResult hit)
        {
            var sliderRectangle = FullViewInfo.GetAlphaSliderRectangle();

            // The checkerboard goes down first so it shows through the transparent lower end of
            // the gradient.
            using (var fillBrush = new TextureBrush(DimensionInfos.CheckerBoardImage))
            {
                graphics.FillRectangle(fillBrush, sliderRectangle);
            }

            // FromArgb(alpha, color) keeps the selected RGB and replaces only its alpha. The
            // gradient therefore always spans 255 to 0, whatever the current alpha.
            var top = Color.FromArgb(255, selectedColor.ToColor());
            var bottom = Color.FromArgb(0, selectedColor.ToColor());

            var cb = new ColorBlend();
            cb.Colors = new[] {top, bottom};
            cb.Positions = new[] {0.0f, 1.0f};

            // Both points share the left X, which makes the gradient purely vertical, running from
            // the top to the bottom edge.
            using (var b = new LinearGradientBrush(
                new Point(sliderRectangle.Left, sliderRectangle.Top), 
                new Point(sliderRectangle.Left, sliderRectangle.Bottom), 
                top, 
                bottom))
            {
                b.InterpolationColors = cb;

                var rect = sliderRectangle;
                graphics.FillRectangle(b, rect);
            }

            var borderColor = hit.HitLocation == HitLocation.AlphaSlider
                ? DimensionInfos.AreasHoverBorderColor
                : DimensionInfos.AreasNormalBorderColor;

            var pen = ProducerSkinManager.Instance.GetUntranslatedPen(borderColor);

            // DrawRectangle reaches one pixel past Width and Height, so shrinking both by one
            // keeps the outline on the slider's last column and row.
            var borderRect = new Rectangle(sliderRectangle.Left, sliderRectangle.Top, sliderRectangle.Width - 1,
                sliderRectangle.Height - 1);

            graphics.DrawRectangle(pen, borderRect);
        }
    }
}
