/*
 * Builds new bitmaps that frame an image with a border, shrinking the image first when it would
 * not fit. The exact-size path makes a bitmap of the requested size with the image centred. The
 * max-size path makes one just large enough for the image plus the frame. In both, the top and
 * bottom border are scaled by the image's height-to-width ratio; a scaled copy is disposed after
 * use, while the caller's image is left as is and the returned bitmap is the caller's.
 */
namespace NorvoFen.Main.Articles.ArticleDataInputsDedicatedDialogs.SingleImage
{
    using System;
    using System.Drawing;
    using EltaTor.Tools;

    using SolsaRel.Skinning;

    internal static class ImageDrawer
    {
        #region Public Methods and Operators

        /// <summary>
        /// Uses a border 4 pixels wide in the skin's image-editor header background colour.
        /// </summary>
        public static Image AddBorderWithExactImageDimensions(Image image, Size exactDimensions)
        {
            Color borderColor = SkinHelper.ImageEditorContentHeaderBackgroundColor;
            return AddBorderWithExactImageDimensions(image, exactDimensions, 4, borderColor);
        }

        public static Image AddBorderWithExactImageDimensions(Image image, Size exactDimensions, int borderWidth, Color borderColor)
        {
            // Top plus bottom border take 2 * borderWidth * height/width, so a 400x300 image with
            // border 4 gets 6 rows instead of 8.
            double correctionFactor = (double)image.Height / (double)image.Width;

            // The image is shrunk only when it exceeds the inner area; smaller images are drawn at
            // their own size and never enlarged.
            if (image.Width > exactDimensions.Width - 2 * borderWidth
                || image.Height > exactDimensions.Height - (2 * borderWidth * correctionFactor))
            {
                // For a 200x150 target with border 4 and a 400x300 image, the limit is 192 by 144.
                // normalize keeps each limit at least 1 when the border is as large as the target.
                using (Image correctlySizedImage = ImageScaler.ReduceSizeProportionally(
                    image,
                    normalize(exactDimensions.Width - 2 * borderWidth),
                    normalize((int)(exactDimensions.Height - (2 * borderWidth * correctionFactor)))))
                {
                    // The scaled copy is needed only while it is drawn into the new bitmap, so the
                    // using block disposes it after this call returns.
                    return doAddBorderWithExactImageDimensions(exactDimensions, correctlySizedImage, borderWidth, borderColor);
                }
            }
            else
            {
                return doAddBorderWithExactImageDimensions(exactDimensions, image, borderWidth, borderColor);
            }
        }

        public static Image AddBorderWithMaxImageDimensions(Image image, Size maxDimensions)
        {
            Color borderColor = SkinHelper.ImageEditorContentHeaderBackgroundColor;

            double correctionFactor = (double)image.Height / (double)image.Width;

            // The 8 is twice the border width of 4 passed below, so the two values must change
            // together.
            if (image.Width > maxDimensions.Width - 8 || image.Height > maxDimensions.Height - (8 * correctionFactor))
            {
                using (Image correctlySizedImage =
                    ImageScaler.ReduceSizeProportionally(
                        image,
                        normalize(maxDimensions.Width - 8),
                        normalize((int)(maxDimensions.Height - (8 * correctionFactor)))))
                {
                    // The ratio comes from the original image and is reused for the scaled copy,
                    // whose proportions are meant to match it.
                    return doAddBorderWithMaxImageDimensions(correctlySizedImage, 4, borderColor, correctionFactor);
                }
            }
            else
            {
                return doAddBorderWithMaxImageDimensions(image, 4, borderColor, correctionFactor);
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Clamps a size to a minimum of 1.
        /// </summary>
        private static int normalize(int dim)
        {
            return Math.Max(1, dim);
        }

        private static Image doAddBorderWithExactImageDimensions(Size exactDimensions, Image image, int borderWidth, Color borderColor)
        {
            Bitmap newImage = new Bitmap(exactDimensions.Width, exactDimensions.Height);

            using (Graphics g = Graphics.FromImage(newImage))
            {
                using (SolidBrush backgroundColorBrush = new SolidBrush(borderColor))
                {
                    using (Pen borderPen = new Pen(borderColor, borderWidth))
                    {
                        // The whole bitmap is filled with the border colour first, so any space
                        // around a smaller image shows that colour too.
                        g.FillRectangle(backgroundColorBrush, 0, 0, newImage.Width, newImage.Height);
                        // Centred by integer division: a 192x144 image in 200x150 lands at (4, 3),
                        // and an odd leftover pixel falls on the right or bottom.
                        g.DrawImage(
                            image,
                            new Rectangle(
                                (exactDimensions.Width - image.Width) / 2,
                                (exactDimensions.Height - image.Height) / 2,
                                image.Width,
                                image.Height),
                            new Rectangle(0, 0, image.Width, image.Height),
                            GraphicsUnit.Pixel);

                        // A pen strokes centred on the rectangle's edge, so an inset of half the
                        // width keeps the stroke inside the bitmap. With width 4 on 200x150, this
                        // gives (2, 2, 196, 146).
                        Rectangle adjustedRectangle = new Rectangle(
                            borderWidth / 2,
                            borderWidth / 2,
                            newImage.Width - borderWidth,
                            newImage.Height - borderWidth);

                        g.DrawRectangle(borderPen, adjustedRectangle);
                    }
                }
            }

            return newImage;
        }

        private static Image doAddBorderWithMaxImageDimensions(Image image, int borderWidth, Color borderColor, double factor)
        {
            // A 100x50 image with border 4 and ratio 0.5 gives a 108x54 bitmap; the fractional
            // vertical padding is truncated by the int cast.
            Bitmap newImage = new Bitmap(image.Width + 2 * borderWidth, (int)(image.Height + (2 * borderWidth * factor)));

            using (Graphics g = Graphics.FromImage(newImage))
            {
                using (SolidBrush backgroundColorBrush = new SolidBrush(borderColor))
                {
                    using (Pen borderPen = new Pen(borderColor, borderWidth))
                    {
                        g.FillRectangle(backgroundColorBrush, 0, 0, newImage.Width, newImage.Height);
                        // The image sits borderWidth in from the left and borderWidth * factor
                        // down from the top, at (4, 2) in the example above.
                        g.DrawImage(
                            image,
                            new Rectangle(borderWidth, (int)(borderWidth * factor), image.Width, image.Height),
                            new Rectangle(0, 0, image.Width, image.Height),
                            GraphicsUnit.Pixel);

                        Rectangle adjustedRectangle = new Rectangle(
                            borderWidth / 2,
                            borderWidth / 2,
                            newImage.Width - borderWidth,
                            newImage.Height - borderWidth);

                        // The outline is drawn last and is the same colour as the fill, so it
                        // shows only where it overlaps the image's edge.
                        g.DrawRectangle(borderPen, adjustedRectangle);
                    }
                }
            }

            return newImage;
        }

        #endregion
    }
}
