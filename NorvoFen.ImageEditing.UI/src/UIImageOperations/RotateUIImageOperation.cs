/*
 * Rotate entry of the header. HeaderEditControl builds its control on first access and returns
 * that same control afterwards. UnderlyingImageOperation is resolved on every read by passing
 * "rotate" and the store controller to the core factory, and nothing is cached.
 */
using NorvoFen.ImageEditing.Core.ImageOperations;
using NorvoFen.ImageEditing.Core.Store;
using NorvoFen.ImageEditing.UI.HeaderEditControls.Base;
using NorvoFen.ImageEditing.UI.HeaderEditControls.Rotate;

namespace NorvoFen.ImageEditing.UI.UIImageOperations
{
    public class RotateUIImageOperation : BaseUIImageOperation
    {
        private RotateHeaderEditControl _headerEditControl;

        public RotateUIImageOperation(StoreController storeController)
            : base(storeController)
        {
        }

        public override string HeaderText
        {
            get { return UIImageEditingResources.RotateUIImageOperation_HeaderText; }
        }

        public override IBaseHeaderEditControl HeaderEditControl
        {
            get { return _headerEditControl ?? (_headerEditControl = new RotateHeaderEditControl()); }
        }

        public override BaseImageOperation UnderlyingImageOperation
        {
            get { return ImageOperationFactory.Create("rotate", StoreController); }
        }
    }
}
