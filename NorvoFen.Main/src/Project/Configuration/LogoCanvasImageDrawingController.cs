/*
 * Renders logo preview images with GDI+. One method scales a logo onto a checkerboard canvas with
 * a white inner frame and a thin outer border. Another copies an image and overlays centred text
 * on a semi-transparent box. A third draws centred text on a plain coloured tile. The checkerboard
 * texture, colours and fonts come from the current producer skin. Each method returns a new image
 * the caller must dispose, except DrawLogoImageHover, which returns its input instance unchanged
 * when the text is blank.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using NorvoFen.BaseImaging;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.Main.Project.Configuration
{
    internal static class LogoCanvasImageDrawingController
    {
        /// <summary>
        /// Breite des weißen Rahmens.
        /// </summary>
        public const int BorderWidth = 4;

        /// <summary>
        /// Zeichnet das Logo proportional verkleinert auf einen karierten Hintergrund mit Rahmen und liefert ein neues Bild dafür.
        /// </summary>
        /// <param name="logoImage">Nicht-<c>null</c>-Bild.</param>
        /// <param name="canvasSize">Canvasgröße.</param>
        /// <param name="useEmbeddedColorManagement">Wird an die Verkleinerung des Bildes weitergegeben.</param>
        /// <returns><see cref="Bitmap"/> mit der angegebenen Größe.</returns>
        public static Image DrawLogoImage(Image logoImage, Size canvasSize, bool useEmbeddedColorManagement)
        {
            // The bitmap is returned to the caller and is therefore not disposed here; only the
            // Graphics and drawing tools are.
            Bitmap newImage = new Bitmap(canvasSize.Width, canvasSize.Height);

            using (Graphics g = Graphics.FromImage(newImage))
            {
                using (TextureBrush tb = new TextureBrush(ProducerSkinManager.Instance.CurrentSkin.ExternalResources.LogoImageDrawingResourcesHolder.Checkerboard, WrapMode.Tile))
                using (Pen borderPen = new Pen(Color.White, BorderWidth))
                using (Pen outerBorderPen = new Pen(ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.FormElementThinBorderColor, 1))
                {
                    // The checkerboard is tiled over the whole canvas first, so transparent parts
                    // of the logo show the pattern.
                    g.FillRectangle(tb, 0, 0, newImage.Width, newImage.Height);
                    // Leaves 4 pixels on each side for the logo; a 200x100 canvas allows at most
                    // 192x92.
                    int proposedWidth = canvasSize.Width - 8;
                    int proposedHeight = canvasSize.Height - 8;
                    // The scaled copy is disposed right after it is drawn; logoImage itself is
                    // left untouched.
                    using (Image logoFitting = new ZetaImagingScaler().ReduceSizeProportionally(logoImage, proposedWidth, proposedHeight, ZetaImagingFuncUsageInformation.Default, useEmbeddedColorManagement))
                    {
                        // Centres the scaled logo; a 150-pixel-wide logo on a 200-pixel canvas
                        // starts at x = (200 - 150) / 2 = 25.
                        g.DrawImage(logoFitting, new Rectangle((canvasSize.Width - logoFitting.Width) / 2, (canvasSize.Height - logoFitting.Height) / 2, logoFitting.Width, logoFitting.Height), new Rectangle(0, 0, logoFitting.Width, logoFitting.Height), GraphicsUnit.Pixel);
                    }

                    // The 4-pixel pen is centred on a path inset by 2, so the white frame covers
                    // roughly the outer four pixels and overlaps the logo's edge.
                    Rectangle rec = new Rectangle(2, 2, newImage.Width - 4, newImage.Height - 4);
                    g.DrawRectangle(borderPen, rec);
                    rec = new Rectangle(0, 0, newImage.Width - 1, newImage.Height - 1);
                    // The one-pixel outer border is drawn last so it lies on top of the white
                    // frame. Its rectangle is one pixel smaller so the right and bottom edges fall
                    // inside the bitmap.
                    g.DrawRectangle(outerBorderPen, rec);
                    return newImage;
                }
            }
        }

        /// <summary>
        /// Zeichnet einen Text mittig auf eine Kopie des Logos.
        /// </summary>
        /// <param name="logoImage">Logo-Bild.</param>
        /// <param name="canvasSize">Canvasgröße.</param>
        /// <param name="text">Text.</param>
        /// <param name="transparentDistanceFromBorder">Abstand, um den der Texthintergrund vom Rand nach innen verkleinert wird.</param>
        /// <returns><paramref name="logoImage"/> falls der angegebene <paramref name="text"/>-Parameter
        ///     <c>null</c>, leer oder nur Leerzeichen enthält, andernfalls das veränderte Logo.</returns>
        public static Image DrawLogoImageHover(Image logoImage, Size canvasSize, string text, int transparentDistanceFromBorder = 0)
        {
            // Returns the same instance that was passed in, not a copy.
            if (string.IsNullOrWhiteSpace(text))
                return logoImage;

            text = text.Trim();
            var imaging = ProducerSkinManager.Instance;
            NorvoFen.ExtendedControls.Core.Skinning.CustomForm.MyDialogElementAppearanceInfos a = imaging.CurrentSkin.DialogElementAppearanceInfos;
            // Alpha 200 makes the box behind the text partly see-through, while the text colour is
            // forced fully opaque.
            Color backgroundColor = Color.FromArgb(200, a.DialogDarkerBackgroundColor);
            Color textNormalButtonService = Color.FromArgb(255, a.ButtonAppearanceInfos.DialogButtonTextColor);

            // The text is drawn on a clone, so the caller's image stays unchanged.
            Image createImage = (Image) logoImage.Clone();
            using Graphics g = Graphics.FromImage(createImage);

            Brush teintBrush = imaging.GetUntranslatedBrush(backgroundColor);
            Brush textBrush = imaging.GetUntranslatedBrush(textNormalButtonService);

            // String-Ermittlung
            using StringFormat stringFormat = new StringFormat
            {
                FormatFlags = StringFormatFlags.NoWrap,
                Trimming = StringTrimming.EllipsisCharacter,
                Alignment = StringAlignment.Near
            };
            // Measurement is limited to the canvas minus 8 + 16 horizontally and 8 + 8 vertically,
            // so the padded box (text + 16 wide, + 8 high) fits. On a 200x100 canvas, text
            // measuring 80x15 gives a 96x23 box at (52, 38).
            Size size = g.MeasureString(text, ProducerSkinManager.Instance.Common.DialogNormalControlFont, new Size(canvasSize.Width - 8 - 16, canvasSize.Height - 8 - 8), stringFormat).ToSize();

            // Rechteck
            Rectangle rec = new Rectangle((canvasSize.Width - (size.Width + 16)) / 2, (canvasSize.Height - (size.Height + 8)) / 2, size.Width + 16, size.Height + 8);
            // Inflating by -2d shrinks each side by 2d and keeps the result centred; with d = 3
            // a 100-by-30 box becomes 88-by-18.
            rec.Inflate(-2 * transparentDistanceFromBorder, -2 * transparentDistanceFromBorder);
            g.FillRectangle(teintBrush, rec);

            // Text
            Rectangle recStr = new Rectangle((canvasSize.Width - size.Width) / 2, (canvasSize.Height - size.Height) / 2, size.Width + 2, size.Height);
            // The text rectangle is centred on the same point as the box; the 80-pixel text above
            // starts at x = (200 - 80) / 2 = 60.
            g.DrawString(text, ProducerSkinManager.Instance.Common.DialogNormalControlFont, textBrush, recStr, stringFormat);
            return createImage;
        }

        /// <summary>
        /// Draws trimmed text, centred, on a canvas filled with backgroundColor, using the name of
        /// the skin's normal or bold dialog font at fontSize pixels. A null text throws at Trim.
        /// </summary>
        public static Image DrawTextImage(Color backgroundColor, Color textColor, float fontSize, Size canvasSize, string text, bool bold = false)
        {
            text = text.Trim();
            Color back = backgroundColor;
            Color tex = textColor;
            // Math.Max keeps the bitmap at least 1x1 even for zero or negative canvas sizes.
            Bitmap image = new Bitmap(Math.Max(canvasSize.Width, 1), Math.Max(canvasSize.Height, 1));
            using Graphics g = Graphics.FromImage(image);
            using SolidBrush backgroundTeint = new SolidBrush(back);
            using SolidBrush textBrush = new SolidBrush(tex);
            var producerSkinInfos = ProducerSkinManager.Instance.Common;
            using Font font = new Font((bold ? producerSkinInfos.DialogNormalControlBoldFont : producerSkinInfos.DialogNormalControlFont).Name, fontSize, GraphicsUnit.Pixel);

            // Clear hintergrund
            g.FillRectangle(backgroundTeint, 0, 0, canvasSize.Width, canvasSize.Height);

            // Textgröße messen
            Size t = TextRenderer.MeasureText
            (
                text,
                font,
                new Size(canvasSize.Width - 8 - 16, canvasSize.Height - 8 - 8),
                TextFormatFlags.EndEllipsis
                | TextFormatFlags.ModifyString
                | TextFormatFlags.SingleLine
                | TextFormatFlags.PreserveGraphicsClipping
            );

            // Centres the measured text; 60x16 text on a 120x40 canvas starts at (30, 12).
            Rectangle rec = new Rectangle((canvasSize.Width - t.Width) / 2, (canvasSize.Height - t.Height) / 2, t.Width, t.Height);

            using StringFormat stringFormat = new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.NoClip);
            // Only the top-left point of the centred rectangle is used. NoWrap and NoClip keep the
            // text on one line without clipping it to a layout box.
            g.DrawString(text, font, textBrush, rec.X, rec.Y, stringFormat);
            return image;
        }
    } // LogoCanvasImageDrawingController
} // ns.
