/*
 * Paints the hue/saturation field and its selection circle. The field image is built once, pixel
 * by pixel, into a static bitmap of hue × row, then stretched onto the 200×200 rectangle from
 * FullViewInfo. After that the border is drawn, hover-coloured while the hit test reports
 * ColorArea. The circle is placed last so it overlays the border.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using TellaRa.Colors;
using TellaRa.ColorSelectionNewControlsWithAlpha.ColorAreaAndSliders.BackendDimensions;
using TellaRa.ColorSelectionNewControlsWithAlpha.ColorAreaAndSliders.BackendViewInfos;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace TellaRa.ColorSelectionNewControlsWithAlpha.ColorAreaAndSliders.BackendPainters
{
    internal static class ColorAreaPainter
    {
        public static void Paint(Graphics graphics, HslColor selectedColor, HitTestResult hit)
        {
            drawBackground(graphics, hit, selectedColor);

            drawCaret(graphics, selectedColor);
        }

        private static void drawCaret(Graphics graphics, HslColor selectedColor)
        {
            var caretPos = getCaretPos(selectedColor);
            // This shifts the circle image up and left by 7 pixels so that it is drawn around the
            // caret point rather than starting at it.
            caretPos.Offset(-7, -7);

            graphics.DrawImageUnscaled(DimensionInfos.SelectionCircleImage, caretPos);
        }

        private static Point getCaretPos(HslColor selectedColor)
        {
            var totalRectangle = FullViewInfo.GetColorAreaRectangle();

            var maxHue = 360.0;
            var maxSaturation = 100.0;
            var destWidth = (double) totalRectangle.Width;
            var destHeight = (double) totalRectangle.Height;
            var widthFactor = destWidth / maxHue;
            var heightFactor = destHeight / maxSaturation;

            var normalX = widthFactor * selectedColor.PreciseHue;
            // Hue runs left to right over 0–360, and saturation runs from 100 at the top to 0 at
            // the bottom. For example, with a 200-pixel field, hue 180 and saturation 25: x =
            // 200/360 × 180 = 100 and y = 2 × 75 = 150, giving the point (P+100, P+150).
            var normalY = heightFactor * (100.0 - selectedColor.PreciseSaturation);

            var result = new Point(
                (int) (DimensionInfos.ControlPadding + normalX),
                (int) (DimensionInfos.ControlPadding + normalY));

            return result;
        }

        private static void drawBackground(Graphics graphics, HitTestResult hit, HslColor selectedColor)
        {
            var totalRectangle = FullViewInfo.GetColorAreaRectangle();

            // The bitmap is built on the first paint and then reused by every later call and every
            // instance. Its pixels depend only on the loop indices, never on selectedColor.
            if (_bitmap == null)
            {
                _bitmap = drawColorBitmap(selectedColor);
            }

            var bitmap = _bitmap;

            var rectangle = new Rectangle(0, 0, bitmap.Width, bitmap.Height);

            // Nearest-neighbour scaling stretches the 361×101 image without blending neighbouring
            // hues. The setting stays on this Graphics for whatever is drawn after it.
            graphics.InterpolationMode = InterpolationMode.NearestNeighbor;

            graphics.DrawImage(bitmap, totalRectangle, rectangle, GraphicsUnit.Pixel);

            var borderRectangle = new Rectangle(totalRectangle.Left, totalRectangle.Top, totalRectangle.Width - 1,
                totalRectangle.Height - 1);

            var borderColor = hit.HitLocation == HitLocation.ColorArea
                ? DimensionInfos.AreasHoverBorderColor
                : DimensionInfos.AreasNormalBorderColor;

            var pen = ProducerSkinManager.Instance.GetUntranslatedPen(borderColor);

            graphics.DrawRectangle(pen, borderRectangle);
        }

        static Bitmap _bitmap;

        private static Bitmap drawColorBitmap(HslColor selectedColor)
        {
            // The sizes 361 and 101 give one column per whole hue from 0 to 360 and one row per
            // value from 100 down to 0.
            var result = new Bitmap(361, 101);

            for (var y = 0; y < 101; y++)
            {
                for (var x = 0; x < 361; x++)
                {
                    var h = (double) x;
                    var s = 100.0 - y;
                    // Saturation and lightness fall together, so the top row is (h, 100, 100) and
                    // the bottom row is (h, 0, 0).
                    var l = 100.0 - y;

                    var color = new HslColor(h, s, l, 255).ToColor();

                    result.SetPixel(x, y, color);
                }
            }

            return result;
        }
    }
}
