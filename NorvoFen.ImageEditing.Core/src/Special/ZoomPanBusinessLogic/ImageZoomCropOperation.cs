using System.Drawing;
using NorvoFen.ImageEditing.Core.ImageOperations;
using NorvoFen.ImageEditing.Core.Store;

namespace NorvoFen.ImageEditing.Core.Special.ZoomPanBusinessLogic
{
    /// <summary>
    /// What the zoom/pan canvas shows: the image, its zoom, the crop size and where the image lies to the crop rectangle.
    /// </summary>
    public sealed class ImageZoomCropOperationInformation
    {
        public Image InMemoryContentImage { get; set; }

        public Size InMemoryCropSize { get; set; }

        public Point InMemoryImageToCropRectOffset { get; set; }

        public float InMemoryImageZoomFactor { get; set; }
    }

    public sealed class ImageZoomCropOperationResult
    {
        public Image Image { get; set; }

        public bool WantPng { get; set; }

        /// <summary>
        /// The zoom and crop as stored image operations (see <see cref="StoreController.SerializeToXml"/>).
        /// </summary>
        public string TransformationXml { get; set; }
    }

    public static class ImageZoomCropOperationController
    {
        public static ImageZoomCropOperationResult ZoomCropImage(ImageZoomCropOperationInformation information, bool useEmbeddedColorManagement)
        {
            var storeController = new StoreController();
            var operation = new CropZoomImageOperation(storeController);
            bool wantPng = false;

            Image image = operation.CropZoom(ref wantPng, information.InMemoryContentImage, information.InMemoryImageZoomFactor,
                information.InMemoryCropSize, information.InMemoryImageToCropRectOffset,
                ImageOperationApplyStoreBehaviour.StoreOperation, useEmbeddedColorManagement);

            return new ImageZoomCropOperationResult
            {
                Image = image,
                WantPng = wantPng,
                TransformationXml = StoreController.SerializeToXml(storeController.GetAllStoredImageOperations())
            };
        }
    }
}
