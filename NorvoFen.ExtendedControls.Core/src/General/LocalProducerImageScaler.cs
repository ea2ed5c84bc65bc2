/*
 * Makes an image that fills a width by height box. It scales the source through ZetaImagingScaler
 * while keeping its proportions, then crops the overflow. The crop is centred horizontally and
 * centred or top-aligned vertically. The cropped part is cloned into a new Bitmap and the
 * intermediate image is disposed.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using NorvoFen.BaseImaging;

namespace NorvoFen.ExtendedControls.Core.General
{
    internal static class LocalProducerImageScaler
    {
        /// <summary>
        /// This method performs image scaling to place image in
        /// the specified bounding box in such a way that the whole box
        /// should be covered by image.
        /// Most of the image may be clipped in result.
        /// This method may enlarge or shrink image and keeps it's proportions.
        /// </summary>
        public static Image ScaleAndCropImageBoundingBox(Image image, int width, int height, bool canEnlarge, bool alignTopWhenCropping = false, bool useColorManagement = false)
        {
            Image scaledImage;

            if ((image.Width < width) || (image.Height < height))
            {
                // Enlarging uses the ratio of whichever side falls short, with width checked
                // first. For example, 100x80 into 200x100 gives widthScale 0.5 and a result of
                // 200x160.
                if (canEnlarge)
                {
                    if (image.Width < width)
                    {
                        var widthScale = image.Width / (float)width;

                        var newWidth = (int)(image.Width / widthScale);
                        // Adding one makes up for a pixel that the int truncation can lose, and
                        // Min keeps the side no larger than the box.
                        newWidth = Math.Min(width, newWidth + 1);
                        var newHeight = (int)(image.Height / widthScale);

                        scaledImage = new ZetaImagingScaler().ScaleImage(image, newWidth, newHeight, ZetaImagingFuncUsageInformation.Default, useColorManagement);
                    }
                    else
                    {
                        var heightScale = image.Height / (float)height;

                        var newWidth = (int)(image.Width / heightScale);
                        var newHeight = (int)(image.Height / heightScale);
                        newHeight = Math.Min(height, newHeight + 1);

                        scaledImage = new ZetaImagingScaler().ScaleImage(image, newWidth, newHeight, ZetaImagingFuncUsageInformation.Default, useColorManagement);
                    }
                }
                else
                {
                    scaledImage = image;
                }
            }
            else
            {
                var widthScale = width / (float)image.Width;
                var heightScale = height / (float)image.Height;

                // Shrinking uses the larger of the two ratios so both sides still reach the box.
                // For example, 400x300 into 200x100 gives ratios 0.5 and 0.333; 0.5 wins, giving
                // 200x150.
                if (widthScale > heightScale)
                {
                    var newWidth = (int)(image.Width * widthScale);
                    newWidth = Math.Min(width, newWidth + 1);
                    var newHeight = (int)(image.Height * widthScale);

                    scaledImage = new ZetaImagingScaler().ScaleImage(image, newWidth, newHeight, ZetaImagingFuncUsageInformation.Default, useColorManagement);
                }
                else
                {
                    var newWidth = (int)(image.Width * heightScale);
                    var newHeight = (int)(image.Height * heightScale);
                    newHeight = Math.Min(height, newHeight + 1);

                    scaledImage = new ZetaImagingScaler().ScaleImage(image, newWidth, newHeight, ZetaImagingFuncUsageInformation.Default, useColorManagement);
                }
            }

            var deltaWidth = scaledImage.Width - width;
            // For the 200x150 example, deltaHeight is 25, so the crop is (0, 25, 200, 100). With
            // alignTopWhenCropping set, the top 100 rows are kept instead.
            var deltaHeight = alignTopWhenCropping ? 0 : (scaledImage.Height - height) / 2;

            // Max(0, ...) stops an offset going negative when the scaled image is smaller than the
            // box on that side. Min keeps the crop inside the image.
            var rectangle = new Rectangle(Math.Max(0, deltaWidth / 2), Math.Max(0, deltaHeight),
                Math.Min(scaledImage.Width, width), Math.Min(scaledImage.Height, height));

            var bitmap = ((Bitmap)scaledImage).Clone(rectangle, scaledImage.PixelFormat);

            if (!ReferenceEquals(scaledImage, image))
            {
                scaledImage.Dispose();
            }

            return bitmap;
        }
    }
}
