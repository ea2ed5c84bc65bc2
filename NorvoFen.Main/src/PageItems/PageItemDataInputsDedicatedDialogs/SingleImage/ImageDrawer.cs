/*
 * Wraps images in a solid frame for display in one of two ways: AddBorder enlarges the canvas
 * around the picture, while AddBorderOverlay paints a stroke over the picture's own outer pixels.
 * Each public method hands off to a private worker that draws into a new Bitmap, which the caller
 * then owns.
 */
using System.Drawing;
using EltaTor.Tools;
using SolsaRel.Skinning;

namespace NorvoFen.Main.PageItems.PageItemDataInputsDedicatedDialogs.SingleImage
{
    static class ImageDrawer
    {
        public static Image AddBorder(Image image, Size maxDimensions)
        {
            Color borderColor = SkinHelper.ImageEditorContentHeaderBackgroundColor;

            // factor is height divided by width, and it scales the 4-pixel border vertically so
            // the top and bottom margins follow the image's aspect ratio. For example, a 200x100
            // image gives factor 0.5, so the margins are 4 pixels left and right and 2 pixels top
            // and bottom.
            double factor = (double)image.Height / (double)image.Width;
            // The image is shrunk only when it plus its margins would exceed maxDimensions;
            // smaller images are never enlarged.
            if ((image.Width > maxDimensions.Width - 8) || (image.Height > maxDimensions.Height - 8 * factor))
            {
                // The reduced copy is disposed once doAddBorder has drawn it into a separate
                // bitmap, so the returned image does not depend on it.
                using (Image imageTmp = ImageScaler.ReduceSizeProportionally(image, maxDimensions.Width - 8, (int)(maxDimensions.Height - 8 * factor)))
                {
                    return doAddBorder(imageTmp, 4, borderColor, factor);
                }
            } else
            {
                return doAddBorder(image, 4, borderColor, factor);
            }
        }

        private static Image doAddBorder(Image image, int borderWidth, Color borderColor, double factor)
        {
            // The canvas grows by 2*borderWidth in width and by 2*borderWidth*factor in height,
            // truncated to int; the 200x100 example becomes 208x104.
            Bitmap bitmap = new Bitmap(image.Width + 2 * borderWidth, (int)(image.Height + 2 * borderWidth * factor));
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                using (SolidBrush brush = new SolidBrush(borderColor))
                {
                    using (Pen pen = new Pen(borderColor, borderWidth))
                    {
                        // Filling the whole canvas first makes the margins, and any transparent
                        // pixels of the image, show the border colour.
                        graphics.FillRectangle(brush, 0, 0, bitmap.Width, bitmap.Height);
                        graphics.DrawImage(image, new Rectangle(borderWidth, (int)(borderWidth * factor), image.Width, image.Height), new Rectangle(0, 0, image.Width, image.Height), GraphicsUnit.Pixel);

                        // A pen stroke is centred on its rectangle, so insetting by half the pen
                        // width keeps the whole stroke inside the canvas and covers its outermost
                        // borderWidth pixels.
                        Rectangle rect = new Rectangle(borderWidth / 2, borderWidth / 2, bitmap.Width - borderWidth, bitmap.Height - borderWidth);
                        graphics.DrawRectangle(pen, rect);
                    }
                }
            }

            return bitmap;
        }

        public static Image AddBorderOverlay(Image image, int borderWidth = 4, Color? borderColor = null)
        {
            // A null colour falls back to white.
            return doAddBorderOverlay(image, borderWidth, borderColor ?? Color.White);
        }

        private static Image doAddBorderOverlay(Image image, int borderWidth, Color borderColor)
        {
            // Unlike doAddBorder, the canvas keeps the source size, so the border covers the
            // image's outer pixels instead of surrounding them.
            Bitmap bitmap = new Bitmap(image.Width, image.Height);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                using (Pen pen = new Pen(borderColor, borderWidth))
                {
                    Rectangle rectOrig = new Rectangle(0, 0, image.Width, image.Height);
                    graphics.DrawImage(image, rectOrig, rectOrig, GraphicsUnit.Pixel);
                    Rectangle rect = new Rectangle(borderWidth / 2, borderWidth / 2, image.Width - borderWidth, image.Height - borderWidth);
                    graphics.DrawRectangle(pen, rect);
                }
            }

            return bitmap;
        }
    }
}
