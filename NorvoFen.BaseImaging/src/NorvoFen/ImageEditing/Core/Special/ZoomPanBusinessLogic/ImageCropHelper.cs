/*
 * Draws the part of an image inside sourceCropRectangle into a new bitmap of destinationSize,
 * using high-quality bicubic settings. The caller owns and must dispose the returned bitmap.
 */
using System.Drawing;
using EltaTor.Logging;
using EltaTor.Tools;

namespace NorvoFen.ImageEditing.Core.Special.ZoomPanBusinessLogic
{
    internal static class ImageCropHelper
    {
        public static Image CropImageAndSize(Image image, Rectangle sourceCropRectangle, Size destinationSize)
        {
            Bitmap cropped = new Bitmap(destinationSize.Width, destinationSize.Height);
            // If the source reports no resolution, the new bitmap keeps its default DPI.
            if (image.HorizontalResolution > 0 && image.VerticalResolution > 0)
                cropped.SetResolution(image.HorizontalResolution, image.VerticalResolution);
            Rectangle destinationRectangle = new Rectangle(0, 0, cropped.Width, cropped.Height);

            using (var g = Graphics.FromImage(cropped))
            {
                g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

                // The source rectangle, in pixels, is stretched to fill the bitmap. For example, a
                // 200x100 crop drawn into 400x200 is doubled in both directions.
                g.DrawImage(image, destinationRectangle, sourceCropRectangle, GraphicsUnit.Pixel);

                // Only the Graphics object is disposed here, so the returned bitmap stays usable.
                return cropped;
            }
        }
    }
}
