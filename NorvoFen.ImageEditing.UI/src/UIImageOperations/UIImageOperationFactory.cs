/*
 * Builds one instance of each of seven operations, from crop through focus point, all sharing the
 * given store controller. Each call returns fresh instances, each with its own lazily created edit
 * control. The home operation is not part of this list.
 */
using NorvoFen.ImageEditing.Core.Store;

namespace NorvoFen.ImageEditing.UI.UIImageOperations
{
    internal static class UIImageOperationFactory
    {
        public static BaseUIImageOperation[] CreateAll(StoreController storeController)
        {
            return new BaseUIImageOperation[]
            {
                new CropUIImageOperation(storeController),
                new CropZoomUIImageOperation(storeController),
                new FilterUIImageOperation(storeController),
                new FrameUIImageOperation(storeController),
                new RotateUIImageOperation(storeController),
                new SharpenUIImageOperation(storeController),
                new FocusPointUIImageOperation(storeController)
            };
        }
    }
}
