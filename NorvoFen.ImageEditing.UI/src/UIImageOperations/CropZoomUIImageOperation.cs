/*
 * Crop-and-zoom entry of the header. The edit control is built lazily on the first read of
 * HeaderEditControl and returned again on every later read. UnderlyingImageOperation is not
 * cached: each read calls the core factory with "cropzoom" and the shared store controller.
 */
using NorvoFen.ImageEditing.Core.ImageOperations;
using NorvoFen.ImageEditing.Core.Store;
using NorvoFen.ImageEditing.UI.HeaderEditControls.Base;
using NorvoFen.ImageEditing.UI.HeaderEditControls.CropZoom;

namespace NorvoFen.ImageEditing.UI.UIImageOperations
{
    public class CropZoomUIImageOperation : BaseUIImageOperation
    {
        private CropZoomHeaderEditControl _headerEditControl;

        public CropZoomUIImageOperation(StoreController storeController)
            : base(storeController)
        {
        }

        public override string HeaderText
        {
            get { return UIImageEditingResources.CropZoomUIImageOperation_HeaderText; }
        }

        public override IBaseHeaderEditControl HeaderEditControl
        {
            get { return _headerEditControl ?? (_headerEditControl = new CropZoomHeaderEditControl()); }
        }

        public override BaseImageOperation UnderlyingImageOperation
        {
            get { return ImageOperationFactory.Create("cropzoom", StoreController); }
        }
    }
}
