/*
 * Sharpen entry of the header. The edit control is created once, on the first read of
 * HeaderEditControl, and reused for later reads. Each read of UnderlyingImageOperation calls the
 * core factory with the key "sharpen" and the shared store controller.
 */
using NorvoFen.ImageEditing.Core.ImageOperations;
using NorvoFen.ImageEditing.Core.Store;
using NorvoFen.ImageEditing.UI.HeaderEditControls.Base;
using NorvoFen.ImageEditing.UI.HeaderEditControls.Sharpen;

namespace NorvoFen.ImageEditing.UI.UIImageOperations
{
    public class SharpenUIImageOperation : BaseUIImageOperation
    {
        private SharpenHeaderEditControl _headerEditControl;

        public SharpenUIImageOperation(StoreController storeController)
            : base(storeController)
        {
        }

        public override string HeaderText
        {
            get { return UIImageEditingResources.SharpenUIImageOperation_HeaderText; }
        }

        public override IBaseHeaderEditControl HeaderEditControl
        {
            get { return _headerEditControl ?? (_headerEditControl = new SharpenHeaderEditControl()); }
        }

        public override BaseImageOperation UnderlyingImageOperation
        {
            get { return ImageOperationFactory.Create("sharpen", StoreController); }
        }
    }
}
