/*
 * Focus point entry of the header. Its header text comes from the Focus resource string. The edit
 * control is made on the first read of HeaderEditControl and reused for all later reads.
 * UnderlyingImageOperation calls the core factory with "focuspoint" and the store controller on
 * every read.
 */
using NorvoFen.ImageEditing.Core.ImageOperations;
using NorvoFen.ImageEditing.Core.Store;
using NorvoFen.ImageEditing.UI.HeaderEditControls.Base;
using NorvoFen.ImageEditing.UI.HeaderEditControls.FocusPoint;

namespace NorvoFen.ImageEditing.UI.UIImageOperations
{
    public class FocusPointUIImageOperation : BaseUIImageOperation
    {
        private FocusPointHeaderEditControl _headerEditControl;

        public FocusPointUIImageOperation(StoreController storeController)
            : base(storeController)
        {
        }

        public override string HeaderText
        {
            get { return UIImageEditingResources.FocusUIImageOperation_HeaderText; }
        }

        public override IBaseHeaderEditControl HeaderEditControl
        {
            get { return _headerEditControl ?? (_headerEditControl = new FocusPointHeaderEditControl()); }
        }

        public override BaseImageOperation UnderlyingImageOperation
        {
            get { return ImageOperationFactory.Create("focuspoint", StoreController); }
        }
    }
}
