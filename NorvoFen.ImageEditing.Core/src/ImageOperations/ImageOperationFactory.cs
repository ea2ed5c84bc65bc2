/*
 * Maps a stored operation name to a new instance of the matching operation class, bound to the
 * given StoreController. The case labels are each class's Name constant, so the names written by
 * Store are the same strings matched here.
 */
using System;
using NorvoFen.ImageEditing.Core.Store;

namespace NorvoFen.ImageEditing.Core.ImageOperations
{
    public static class ImageOperationFactory
    {
        public static BaseImageOperation Create(string name, StoreController storeController)
        {
            // Case labels must be distinct, so two operations sharing one Name would not compile.
            switch (name)
            {
                case CropImageOperation.Name:
                    return new CropImageOperation(storeController);
                case CropZoomImageOperation.Name:
                    return new CropZoomImageOperation(storeController);
                case FilterImageOperation.Name:
                    return new FilterImageOperation(storeController);
                case FrameImageOperation.Name:
                    return new FrameImageOperation(storeController);
                case RotateImageOperation.Name:
                    return new RotateImageOperation(storeController);
                case SharpenImageOperation.Name:
                    return new SharpenImageOperation(storeController);
                case FocusPointImageOperation.Name:
                    return new FocusPointImageOperation(storeController);
                case ResizeImageOperation.Name:
                    return new ResizeImageOperation(storeController);
                default:
                    // Any other name, null included, throws with the name attached.
                    throw new ArgumentOutOfRangeException(nameof(name), name, null);
            }
        }
    }
}
