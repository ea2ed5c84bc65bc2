/*
 * Paints the lightness slider for the current hue and saturation. A fresh 2×100 gradient bitmap is
 * built on every call, because its colours follow the selection. It is stretched onto the slider
 * rectangle from FullViewInfo, then bordered, with the border hover-coloured while the hit test
 * reports ColorSlider. Two side markers at the current lightness are drawn last.
 */
using System.Drawing;
using TellaRa.Colors;
using TellaRa.ColorSelectionNewControlsWithAlpha.ColorAreaAndSliders.BackendDimensions;
using TellaRa.ColorSelectionNewControlsWithAlpha.ColorAreaAndSliders.BackendViewInfos;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace TellaRa.ColorSelectionNewControlsWithAlpha.ColorAreaAndSliders.BackendPainters
{
    internal static class ColorSliderPainter
    {
        public static void Paint(Graphics graphics, HslColor selectedColor, HitTestResult hit)
        {
            drawBackground(graphics, selectedColor, hit);

            drawCaret(graphics, selectedColor);
        }

        private static void drawCaret(Graphics graphics, HslColor selectedColor)
        {
            var caretPosY = getCaretPosY(selectedColor);

            var rectCenter = DimensionInfos.IndicatorLeftSideImage.Height / 2;

            // This must stay equal to the X in GetColorSliderRectangle. The right marker's right
            // edge meets the slider's 30-pixel right edge.
            var rectangleX = DimensionInfos.ControlPadding + 200
                                                           + 10;

            var leftCaretPos = new Point(rectangleX, caretPosY - rectCenter);
            var rightCaretPos = new Point(rectangleX + 30 - DimensionInfos.IndicatorRightSideImage.Width,
                caretPosY - rectCenter);

            graphics.DrawImageUnscaled(DimensionInfos.IndicatorLeftSideImage, leftCaretPos);
            graphics.DrawImageUnscaled(DimensionInfos.IndicatorRightSideImage, rightCaretPos);
        }

        private static int getCaretPosY(HslColor selectedColor)
        {
            var sliderRectangle = FullViewInfo.GetColorSliderRectangle();

            var prelimCaretPos = selectedColor.PreciseLight;

            var destHeight = (double) sliderRectangle.Height;
            var factor = destHeight / 100.0;

            // Lightness 100 maps to the top and 0 to the bottom. For example, with height 200 and
            // lightness 75: 2 × 25 = 50, so the caret sits at Top+50.
            var normalPos = factor * (100.0 - prelimCaretPos);

            var caretPosY = sliderRectangle.Top + (int) normalPos;

            return caretPosY;
        }

        private static void drawBackground(Graphics graphics, HslColor selectedColor, HitTestResult hit)
        {
            var sliderRectangle = FullViewInfo.GetColorSliderRectangle();

            // The bitmap is disposed right after drawing, since the next paint builds a new one.
            using (var bmp = drawColorBitmap(selectedColor))
            {
                // The source size is Width−1 by Height−1, that is 1×99 pixels from the top-left,
                // stretched over the whole slider rectangle.
                graphics.DrawImage(bmp, sliderRectangle, 0, 0, bmp.Width - 1, bmp.Height - 1, GraphicsUnit.Pixel);
            }

            var borderColor = hit.HitLocation == HitLocation.ColorSlider
                ? DimensionInfos.AreasHoverBorderColor
                : DimensionInfos.AreasNormalBorderColor;

            var pen = ProducerSkinManager.Instance.GetUntranslatedPen(borderColor);

            var borderRect = new Rectangle(sliderRectangle.Left, sliderRectangle.Top, sliderRectangle.Width - 1,
                sliderRectangle.Height - 1);

            graphics.DrawRectangle(pen, borderRect);
        }

        private static Bitmap drawColorBitmap(HslColor selectedColor)
        {
            var bmp = new Bitmap(2, 100);

            // Only hue and saturation carry into the loop; the lightness and alpha set here are
            // replaced on every row.
            var color = new HslColor(selectedColor.PreciseHue, selectedColor.PreciseSaturation, 0.0, 255);

            for (var i = 0; i < 100; i++)
            {
                // Row i gets lightness 99−i, so the top row is 99 and the bottom row is 0. Both
                // columns of a row share one colour.
                color = new HslColor(color.PreciseHue, color.PreciseSaturation, 100 - i - 1, color.Alpha);

                for (var x = 0; x < 2; x++)
                {
                    bmp.SetPixel(x, i, color.ToColor());
                }
            }

            return bmp;
        }
    }
}
