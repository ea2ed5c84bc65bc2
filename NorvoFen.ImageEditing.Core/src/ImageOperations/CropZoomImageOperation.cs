/*
 * Zooms the image by a factor and cuts a fixed-size rectangle from it. The offset gives where the
 * zoomed image sits relative to that rectangle. CropZoom stores zoom, width, height, x and y. The
 * ReadInMemory readers rebuild those values, and Replay feeds them back to the same cropZoom.
 * ZetaImagingScaler does the pixel work.
 */
using System;
using System.Drawing;
using NorvoFen.BaseImaging;
using NorvoFen.ImageEditing.Core.Store;

namespace NorvoFen.ImageEditing.Core.ImageOperations
{
    /// <summary>
    /// Zooms the image and cuts a fixed size out of it. The offset is where the zoomed image's
    /// top left corner lies, seen from the crop rectangle's top left corner.
    /// </summary>
    public sealed class CropZoomImageOperation : BaseImageOperation
    {
        internal const string Name = "cropzoom";

        public CropZoomImageOperation(StoreController storeController)
            : base(storeController)
        {
        }

        internal override string OperationName => Name;

        public Image CropZoom(ref bool wantPng, Image image, float zoomFactor, Size cropSize, Point imageToCropRectOffset,
            ImageOperationApplyStoreBehaviour behaviour, bool useEmbeddedColorManagement)
        {
            Image result = cropZoom(out bool png, image, zoomFactor, cropSize, imageToCropRectOffset, useEmbeddedColorManagement);
            // wantPng is only ever raised here, never cleared, so a caller chaining several
            // operations keeps a true from an earlier step.
            if (png)
                wantPng = true;

            Store(behaviour,
                ("zoom", zoomFactor),
                ("width", cropSize.Width), ("height", cropSize.Height),
                ("x", imageToCropRectOffset.X), ("y", imageToCropRectOffset.Y));

            return result;
        }

        public static Size ReadInMemoryCropSize(ImageOperationStoreInformation information)
        {
            // Without a record the size is empty; the readers below likewise give zero zoom and
            // the origin.
            return information == null ? Size.Empty : new Size(information.GetInt("width"), information.GetInt("height"));
        }

        public static float ReadInMemoryImageZoomFactor(ImageOperationStoreInformation information)
        {
            return information == null ? 0f : information.GetFloat("zoom");
        }

        public static Point ReadInMemoryImageToCropRectOffset(ImageOperationStoreInformation information)
        {
            return information == null ? Point.Empty : new Point(information.GetInt("x"), information.GetInt("y"));
        }

        internal override Image Replay(Image image, ImageOperationStoreInformation information, bool useEmbeddedColorManagement)
        {
            // The transparency flag is discarded on replay.
            return cropZoom(out _, image, ReadInMemoryImageZoomFactor(information), ReadInMemoryCropSize(information),
                ReadInMemoryImageToCropRectOffset(information), useEmbeddedColorManagement);
        }

        /// <summary>
        /// wantPng: the crop rectangle reaches beyond the zoomed image, so the result has transparent parts.
        /// </summary>
        private static Image cropZoom(out bool wantPng, Image image, float zoomFactor, Size cropSize, Point imageToCropRectOffset,
            bool useEmbeddedColorManagement)
        {
            // The offset is negated to place the rectangle in zoomed-image coordinates: offset
            // (-30,-20) puts it at (30,20).
            var cropRectangle = new Rectangle(-imageToCropRectOffset.X, -imageToCropRectOffset.Y, cropSize.Width, cropSize.Height);
            var zoomedSize = new Size((int)Math.Round(image.Width * zoomFactor), (int)Math.Round(image.Height * zoomFactor));

            // A 200×100 image at zoom 1.5 is 300×150. A 100×100 crop at (30,20) lies inside it, so
            // wantPng is false. At (250,20) the crop reaches x=350, past 300, so wantPng is true.
            wantPng = !new Rectangle(Point.Empty, zoomedSize).Contains(cropRectangle);

            return new ZetaImagingScaler().ZoomAndCropAndSizeImage(image, zoomFactor, ZetaImagingZoomBorderProtection.TileFlipXY,
                cropRectangle, ZetaImagingFuncUsageInformation.Default, useEmbeddedColorManagement);
        }
    }
}
