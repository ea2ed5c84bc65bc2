/*
 * Home entry of the header. Like the other operations, it creates its edit control lazily on first
 * read and then reuses it. It has no core image operation, though: UnderlyingImageOperation always
 * returns null, so callers reading it must handle that.
 */
using NorvoFen.ImageEditing.Core.ImageOperations;
using NorvoFen.ImageEditing.Core.Store;
using NorvoFen.ImageEditing.UI.HeaderEditControls.Base;
using NorvoFen.ImageEditing.UI.HeaderEditControls.Home;

namespace NorvoFen.ImageEditing.UI.UIImageOperations
{
    public class HomeUIImageOperation : BaseUIImageOperation
    {
        private HomeHeaderEditControl _headerEditControl;

        public HomeUIImageOperation(StoreController storeController)
            : base(storeController)
        {
        }

        public override string HeaderText
        {
            get { return UIImageEditingResources.HomeUIImageOperation_HeaderText; }
        }

        public override IBaseHeaderEditControl HeaderEditControl
        {
            get { return _headerEditControl ?? (_headerEditControl = new HomeHeaderEditControl()); }
        }

        public override BaseImageOperation UnderlyingImageOperation => null;
    }
}
