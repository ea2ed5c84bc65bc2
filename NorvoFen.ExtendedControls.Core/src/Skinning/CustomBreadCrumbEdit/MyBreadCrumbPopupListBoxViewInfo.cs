/*
 * Chooses the skin item painter when skinned highlighting is enabled and the plain item painter
 * otherwise, for the main breadcrumb popup.
 */
using DevExpress.XtraEditors.Popup;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomBreadCrumbEdit
{
    public class MyBreadCrumbPopupListBoxViewInfo : BreadCrumbPopupListBoxViewInfo
    {
        public MyBreadCrumbPopupListBoxViewInfo(BreadCrumbPopupListBox owner)
            : base(owner)
        {
        }

        protected override DevExpress.XtraEditors.Drawing.BaseListBoxItemPainter CreateItemPainter()
        {
            if (!IsSkinnedHighlightingEnabled)
                return new MyBreadCrumbPopupItemPainter();
            return new MyBreadCrumbPopupSkinItemPainter();
        }
    }
}
