using System.Drawing;
using NorvoFen.ImageEditing.Core.Store;

namespace NorvoFen.ImageEditing.Core.ImageOperations
{
    /// <summary>
    /// Keeps the image's focus point (in percent of width and height); the pixels stay as they are.
    /// </summary>
    public sealed class FocusPointImageOperation : BaseImageOperation
    {
        internal const string Name = "focuspoint";

        public FocusPointImageOperation(StoreController storeController)
            : base(storeController)
        {
        }

        internal override string OperationName => Name;

        public Image SetFocusPoint(Image image, PointF focusPointPercentage, ImageOperationApplyStoreBehaviour behaviour)
        {
            Store(behaviour, ("x", focusPointPercentage.X), ("y", focusPointPercentage.Y));
            return (Image)image.Clone();
        }

        /// <summary>
        /// The middle of the image (50 %, 50 %) while none is stored.
        /// </summary>
        public static PointF ReadInMemoryFocusPointPercentage(ImageOperationStoreInformation information)
        {
            return information == null ? new PointF(50, 50) : new PointF(information.GetFloat("x"), information.GetFloat("y"));
        }

        internal override Image Replay(Image image, ImageOperationStoreInformation information, bool useEmbeddedColorManagement)
        {
            return (Image)image.Clone();
        }
    }
}
