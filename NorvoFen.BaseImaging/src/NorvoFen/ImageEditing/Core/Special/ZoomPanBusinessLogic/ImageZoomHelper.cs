/*
 * Scales an image by a zoom factor into a new 32-bit ARGB bitmap with high-quality bicubic drawing
 * and, on request, mirrored edges. The new bitmap belongs to the caller; the source is left as it
 * is.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using NorvoFen.BaseImaging;

namespace NorvoFen.ImageEditing.Core.Special.ZoomPanBusinessLogic
{
    internal static class ImageZoomHelper
    {
        /// <summary>
        /// Vergrößert bzw. verkleinert ein Bild um den Zoomfaktor. Der Aufrufer schneidet danach den Zielbereich
        /// (destinationSize) aus dem gezoomten Bild; für das Zoomen selbst zählt er nicht.
        /// </summary>
        public static Image ZoomImage(Image image, float zoomFactor, ZetaImagingZoomBorderProtection borderProtection, Size destinationSize)
        {
            // Math.Round rounds halves to even and the minimum is 1: 333 × 0.5 = 166.5 gives 166,
            // and 3 × 0.1 gives 1.
            int width = Math.Max(1, (int)Math.Round(image.Width * zoomFactor));
            int height = Math.Max(1, (int)Math.Round(image.Height * zoomFactor));

            Bitmap zoomed = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            if (image.HorizontalResolution > 0 && image.VerticalResolution > 0)
                zoomed.SetResolution(image.HorizontalResolution, image.VerticalResolution);

            using (var g = Graphics.FromImage(zoomed))
            using (var imageAttributes = new ImageAttributes())
            {
                g.CompositingQuality = CompositingQuality.HighQuality;
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.SmoothingMode = SmoothingMode.HighQuality;
                g.PixelOffsetMode = PixelOffsetMode.HighQuality;

                if (borderProtection == ZetaImagingZoomBorderProtection.TileFlipXY)
                {
                    // Sampling at the edges then reads mirrored edge pixels instead of empty
                    // space, so the borders don't fade to half transparent.
                    imageAttributes.SetWrapMode(WrapMode.TileFlipXY);
                }

                g.DrawImage(image, new Rectangle(0, 0, width, height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, imageAttributes);
            }

            return zoomed;
        }
    }
}
