/*
 * Produces new bitmaps tinted with a color, optionally on a solid background. The SVG overloads
 * first render the vector image at its own size, at an exact size, or fitted into a bounding box,
 * then pass that temporary bitmap to the bitmap overload and dispose it. The input image is never
 * modified, and the caller owns the returned bitmap.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Svg;
using EltaTor.Tools.Imaging;
using NorvoFen.ExtendedControls.Core.Specialized.Custom;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomPictureBox {

    public static class ImageColorizingHelper {

        /// <summary>
        /// The result has the input's pixel size; a null backColor leaves the background
        /// transparent.
        /// </summary>
        public static Image ColorizeImage(Image image, Color color, Color? backColor = null) {
            var newImage = new Bitmap(image.Width, image.Height);
            using var g = Graphics.FromImage(newImage);
            g.Clear(backColor ?? Color.Transparent);
            // An empty or transparent color copies the image without any color attributes.
            if (color == Color.Empty || color == Color.Transparent) {
                ScaledImageDrawHelper.DrawImage(g, image, Padding.Empty, new Rectangle(Point.Empty, image.Size), null);
            }
            else {
                var attributes = ImageColorizer.GetColoredAttributes(color);
                ScaledImageDrawHelper.DrawImage(g, image, Padding.Empty, new Rectangle(Point.Empty, image.Size), attributes);
            }
            return newImage;
        }


        public static Image ColorizeImage(SvgImage image, Color color, Color? backColor = null) {
            // The rendered bitmap is only an intermediate; the colorized copy is drawn into a new
            // bitmap, so disposing this one is safe here.
            using var nativeImage = new SvgBitmap(image).Render(null);
            return ColorizeImage(nativeImage, color, backColor);
        }

        /// <summary>
        /// Colorizes an <see cref="SvgImage"/> with the specified size and returns it as <see cref="Image"/>.
        /// </summary>
        /// <remarks>The image is scaled to fit exactly the size of <paramref name="size"/>.</remarks>

        public static Image ColorizeImage(SvgImage image, Color color, Size size, Color? backColor = null) {
            using var nativeImage = new SvgBitmap(image).Render(size, null);
            return ColorizeImage(nativeImage, color, backColor);
        }


        public static Image ColorizeImageBoundingBox(SvgImage image, Color color, Size boundingSize, Color? backColor = null, bool allowEnlarge = false) {
            // The target size comes from the SVG's truncated size and boundingSize; allowEnlarge
            // is false unless the caller passes true.
            var size = ImageScaler.CalculateNewSize(new Size((int)image.Width , (int)image.Height) , boundingSize , allowEnlarge);
            using var nativeImage = new SvgBitmap(image).Render(size, null);
            return ColorizeImage(nativeImage, color, backColor);
        }

    }

}
