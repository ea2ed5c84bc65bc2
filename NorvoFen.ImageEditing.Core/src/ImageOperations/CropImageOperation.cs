/*
 * Crops by intersecting the requested rectangle with the image and copying that area into a new
 * 32-bit ARGB bitmap. For Circle it then paints only the ellipse inscribed in that area. Crop
 * stores the rectangle as "x,y,w,h" text plus the crop type, and ReadRectangle and Replay parse
 * the same record back.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using NorvoFen.ImageEditing.Core.Helper;
using NorvoFen.ImageEditing.Core.Store;

namespace NorvoFen.ImageEditing.Core.ImageOperations
{
    /// <summary>
    /// Cuts a rectangle (or the ellipse inside it) out of the image.
    /// </summary>
    public sealed class CropImageOperation : BaseImageOperation
    {
        internal const string Name = "crop";

        public enum CropType
        {
            Rectangle,
            Circle
        }

        public CropImageOperation(StoreController storeController)
            : base(storeController)
        {
        }

        internal override string OperationName => Name;

        public Image Crop(Image image, Rectangle rectangle, CropType cropType, ImageOperationApplyStoreBehaviour behaviour)
        {
            Image result = crop(image, rectangle, cropType);

            // Invariant culture keeps the numbers free of local formatting, so ReadRectangle can
            // split on commas: (10,20,30,40) is stored as "10,20,30,40".
            Store(behaviour,
                ("rectangle", string.Format(CultureInfo.InvariantCulture, "{0},{1},{2},{3}", rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height)),
                ("type", cropType));

            return result;
        }

        public static Rectangle ReadRectangle(ImageOperationStoreInformation information)
        {
            string value = information?.GetValue("rectangle");
            // A missing record or value gives an empty rectangle, which crop turns into a plain
            // copy.
            if (value == null)
                return Rectangle.Empty;

            string[] parts = value.Split(',');
            return new Rectangle(
                int.Parse(parts[0], CultureInfo.InvariantCulture), int.Parse(parts[1], CultureInfo.InvariantCulture),
                int.Parse(parts[2], CultureInfo.InvariantCulture), int.Parse(parts[3], CultureInfo.InvariantCulture));
        }

        internal override Image Replay(Image image, ImageOperationStoreInformation information, bool useEmbeddedColorManagement)
        {
            // A record without a type is replayed as a rectangle crop.
            var cropType = (CropType)Enum.Parse(typeof(CropType), information.GetValue("type") ?? nameof(CropType.Rectangle));
            return crop(image, ReadRectangle(information), cropType);
        }

        /// <summary>
        /// The rectangle is clipped to the image; a rectangle that lies outside the image leaves it as it is.
        /// </summary>
        private static Image crop(Image image, Rectangle rectangle, CropType cropType)
        {
            // For a 100×80 image, (80,60,50,50) becomes (80,60,20,20). A rectangle fully outside
            // gives zero width or height.
            Rectangle bounds = Rectangle.Intersect(rectangle, new Rectangle(Point.Empty, image.Size));
            if (bounds.Width <= 0 || bounds.Height <= 0)
                return (Image)image.Clone();

            var cropped = new Bitmap(bounds.Width, bounds.Height, PixelFormat.Format32bppArgb);
            CoreImageHelper.CopyResolution(cropped, image);

            using (var g = Graphics.FromImage(cropped))
            {
                g.DrawImage(image, new Rectangle(0, 0, bounds.Width, bounds.Height), bounds, GraphicsUnit.Pixel);
            }

            if (cropType == CropType.Rectangle)
                return cropped;

            // The rectangular crop only serves as texture for the ellipse. The using block
            // disposes it after drawing and also when drawing throws.
            using (cropped)
            {
                var circle = new Bitmap(bounds.Width, bounds.Height, PixelFormat.Format32bppArgb);
                CoreImageHelper.CopyResolution(circle, image);

                using (var g = Graphics.FromImage(circle))
                using (var brush = new TextureBrush(cropped))
                {
                    // The texture brush tiles from the origin and both bitmaps share one size, so
                    // each pixel inside the ellipse comes from the same spot. Pixels outside stay
                    // transparent in the new bitmap, and antialiasing softens the edge.
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    g.FillEllipse(brush, 0, 0, bounds.Width, bounds.Height);
                }

                return circle;
            }
        }
    }
}
