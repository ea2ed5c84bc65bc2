/*
 * Frame entry of the header. Its edit control is created on the first read of HeaderEditControl
 * and reused afterwards. Reading UnderlyingImageOperation calls the core factory with the key
 * "frame" and this operation's store controller each time, keeping no instance here.
 */
using NorvoFen.ImageEditing.Core.ImageOperations;
using NorvoFen.ImageEditing.Core.Store;
using NorvoFen.ImageEditing.UI.HeaderEditControls.Base;
using NorvoFen.ImageEditing.UI.HeaderEditControls.Frame;

namespace NorvoFen.ImageEditing.UI.UIImageOperations
{
    public class FrameUIImageOperation : BaseUIImageOperation
    {
        private FrameHeaderEditControl _headerEditControl;

        public FrameUIImageOperation(StoreController storeController)
            : base(storeController)
        {
        }

        public override string HeaderText
        {
            get { return UIImageEditingResources.FrameUIImageOperation_HeaderText; }
        }

        public override IBaseHeaderEditControl HeaderEditControl
        {
            get { return _headerEditControl ?? (_headerEditControl = new FrameHeaderEditControl()); }
        }

        public override BaseImageOperation UnderlyingImageOperation
        {
            get { return ImageOperationFactory.Create("frame", StoreController); }
        }
    }
}
