/*
 * Crop entry of the header. Its edit control is created on the first read of HeaderEditControl and
 * reused afterwards, so every later read returns the same control. UnderlyingImageOperation asks
 * the core factory with the key "crop" and this operation's store controller on every read and
 * keeps nothing.
 */
using NorvoFen.ImageEditing.Core.ImageOperations;
using NorvoFen.ImageEditing.Core.Store;
using NorvoFen.ImageEditing.UI.HeaderEditControls.Base;
using NorvoFen.ImageEditing.UI.HeaderEditControls.Crop;

namespace NorvoFen.ImageEditing.UI.UIImageOperations
{
    public class CropUIImageOperation : BaseUIImageOperation
    {
        private CropHeaderEditControl _headerEditControl;

        public CropUIImageOperation(StoreController storeController)
            : base(storeController)
        {
        }

        public override string HeaderText
        {
            get { return UIImageEditingResources.CropUIImageOperation_HeaderText; }
        }

        public override IBaseHeaderEditControl HeaderEditControl
        {
            get { return _headerEditControl ?? (_headerEditControl = new CropHeaderEditControl()); }
        }

        public override BaseImageOperation UnderlyingImageOperation
        {
            get { return ImageOperationFactory.Create("crop", StoreController); }
        }
    }
}
