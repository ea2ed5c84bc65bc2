using System.Drawing;
using System.Drawing.Imaging;
using ZetaLongPaths;
using NorvoFen.BaseImaging;

namespace NorvoFen.ImageEditing.Core.Helper
{
    public static class CoreImageHelper
    {
        public static Image LoadImage(string filePath, bool useEmbeddedColorManagement, PixelFormat pixelFormat)
        {
            using (Image image = new ZetaImagingLoaderSaver().LoadImage(new ZlpFileInfo(filePath), useEmbeddedColorManagement))
            {
                return CloneEnsurePixelFormat(image, pixelFormat);
            }
        }

        /// <summary>
        /// Saves as JPEG for .jpg/.jpeg, else as the format the extension names (PNG by default).
        /// </summary>
        public static void SaveImage(Image image, string filePath)
        {
            new ZetaImagingLoaderSaver().SaveImage(new ZlpFileInfo(filePath), image);
        }

        /// <summary>
        /// A copy of the image in the given pixel format, at the same size and resolution.
        /// </summary>
        public static Image CloneEnsurePixelFormat(Image image, PixelFormat pixelFormat)
        {
            var result = new Bitmap(image.Width, image.Height, pixelFormat);
            CopyResolution(result, image);

            using (var g = Graphics.FromImage(result))
            {
                g.DrawImage(image, new Rectangle(0, 0, image.Width, image.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel);
            }

            return result;
        }

        /// <summary>
        /// Gives the target the source's resolution; an in-memory bitmap under mono has none (0 dpi), and is left so.
        /// </summary>
        internal static void CopyResolution(Bitmap target, Image source)
        {
            if (source.HorizontalResolution > 0 && source.VerticalResolution > 0)
                target.SetResolution(source.HorizontalResolution, source.VerticalResolution);
        }
    }
}
