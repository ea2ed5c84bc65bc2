using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputsDedicatedDialogs.SingleImage
{
    /// <summary>Draws the placeholder pictures of the image boxes: a text centred on a plain background.</summary>
    public static class CenteredTextOnImageDrawer
    {
        /// <summary>
        /// A new picture of the size filled with the back colour, the text centred (and wrapped) on it;
        /// without a font in the dialogs' font (Segoe UI, 14 pixels). A size below 1×1 is taken as 1×1.
        /// </summary>
        public static Image DrawCenteredText(string text, Color foreColor, Color backColor, Size size, Font font = null)
        {
            var bitmap = new Bitmap(Math.Max(1, size.Width), Math.Max(1, size.Height));
            using (var graphics = Graphics.FromImage(bitmap))
            using (var ownFont = font == null ? new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel) : null)
            {
                graphics.Clear(backColor);
                graphics.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
                TextRenderer.DrawText(graphics, text ?? string.Empty, font ?? ownFont,
                    new Rectangle(Point.Empty, bitmap.Size), foreColor, backColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
            }

            return bitmap;
        }
    }
}
