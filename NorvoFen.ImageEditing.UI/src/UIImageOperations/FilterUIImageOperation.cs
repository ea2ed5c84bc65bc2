/*
 * Filter entry of the header. HeaderEditControl creates its control once, on first access, and
 * then hands back that same control each time. Each read of UnderlyingImageOperation goes to the
 * core factory with the key "filter" and the store controller, and the result is not stored.
 */
using NorvoFen.ImageEditing.Core.ImageOperations;
using NorvoFen.ImageEditing.Core.Store;
using NorvoFen.ImageEditing.UI.HeaderEditControls.Base;
using NorvoFen.ImageEditing.UI.HeaderEditControls.Filter;

namespace NorvoFen.ImageEditing.UI.UIImageOperations
{
    public class FilterUIImageOperation : BaseUIImageOperation
    {
        private FilterHeaderEditControl _headerEditControl;

        public FilterUIImageOperation(StoreController storeController)
            : base(storeController)
        {
        }

        public override string HeaderText
        {
            get { return UIImageEditingResources.FilterUIImageOperation_HeaderText; }
        }

        public override IBaseHeaderEditControl HeaderEditControl
        {
            get { return _headerEditControl ?? (_headerEditControl = new FilterHeaderEditControl()); }
        }

        public override BaseImageOperation UnderlyingImageOperation
        {
            get { return ImageOperationFactory.Create("filter", StoreController); }
        }
    }
}
