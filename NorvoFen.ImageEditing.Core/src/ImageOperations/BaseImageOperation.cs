/*
 * Base of every replayable operation. A subclass does its pixel work, then calls Store with named
 * values, and Replay later redoes the same work from those values. Store hands the record to the
 * shared StoreController unless the behaviour is PerformOnly.
 */
using System.Drawing;
using NorvoFen.ImageEditing.Core.Store;

namespace NorvoFen.ImageEditing.Core.ImageOperations
{
    /// <summary>
    /// An operation on an image that can be kept in the store and replayed on the original image.
    /// </summary>
    public abstract class BaseImageOperation
    {
        protected BaseImageOperation(StoreController storeController)
        {
            StoreController = storeController;
        }

        protected StoreController StoreController { get; }

        internal abstract string OperationName { get; }

        /// <summary>
        /// Compares exact runtime types; null never counts as the same type.
        /// </summary>
        public bool IsSameType(BaseImageOperation other)
        {
            return other != null && other.GetType() == GetType();
        }

        internal abstract Image Replay(Image image, ImageOperationStoreInformation information, bool useEmbeddedColorManagement);

        protected void Store(ImageOperationApplyStoreBehaviour behaviour, params (string Name, object Value)[] values)
        {
            if (behaviour == ImageOperationApplyStoreBehaviour.PerformOnly)
                return;

            // The record carries the operation instance as well as its name, next to the named
            // values set below.
            var information = new ImageOperationStoreInformation { OperationName = OperationName, Operation = this };
            foreach (var value in values)
                information.SetValue(value.Name, value.Value);

            StoreController.Store(information);
        }
    }
}
