/*
 * View info for the node popup list box. It returns the skin item painter when skinned
 * highlighting is enabled and the plain item painter otherwise.
 */
using DevExpress.XtraEditors.Popup;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomBreadCrumbEdit
{
    public class MyBreadCrumbNodePopupListBoxViewInfo : BreadCrumbNodePopupListBoxViewInfo
    {
        public MyBreadCrumbNodePopupListBoxViewInfo(BreadCrumbPopupListBox owner)
            : base(owner)
        {
        }

        protected override DevExpress.XtraEditors.Drawing.BaseListBoxItemPainter CreateItemPainter()
        {
            if (!IsSkinnedHighlightingEnabled)
                return new MyBreadCrumbNodePopupItemPainter();
            return new MyBreadCrumbNodePopupSkinItemPainter();
        }
    }
}
