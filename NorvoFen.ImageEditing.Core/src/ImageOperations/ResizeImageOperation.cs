/*
 * Scales the image to a given width and height through ZetaImagingScaler and stores both numbers,
 * so Replay scales a later image to the same size. Resize and Replay share the private resize, so
 * live and replayed results take one path.
 */
using System.Drawing;
using NorvoFen.BaseImaging;
using NorvoFen.ImageEditing.Core.Store;

namespace NorvoFen.ImageEditing.Core.ImageOperations
{
    /// <summary>
    /// Scales the image to a given size.
    /// </summary>
    public sealed class ResizeImageOperation : BaseImageOperation
    {
        internal const string Name = "resize";

        public ResizeImageOperation(StoreController storeController)
            : base(storeController)
        {
        }

        internal override string OperationName => Name;

        public Image Resize(Image image, Size size, ImageOperationApplyStoreBehaviour behaviour, bool useEmbeddedColorManagement)
        {
            // Scaling runs before storing, so a scale that throws records nothing.
            Image result = resize(image, size, useEmbeddedColorManagement);
            Store(behaviour, ("width", size.Width), ("height", size.Height));
            return result;
        }

        internal override Image Replay(Image image, ImageOperationStoreInformation information, bool useEmbeddedColorManagement)
        {
            return resize(image, new Size(information.GetInt("width"), information.GetInt("height")), useEmbeddedColorManagement);
        }

        private static Image resize(Image image, Size size, bool useEmbeddedColorManagement)
        {
            return new ZetaImagingScaler().ScaleImage(image, size.Width, size.Height, ZetaImagingFuncUsageInformation.Default, useEmbeddedColorManagement);
        }
    }
}
