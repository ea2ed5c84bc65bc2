/*
 * Chooses the popup list's item painter: the plain painter when skinned highlighting is disabled,
 * and the skin painter when it is enabled.
 */
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Popup;

namespace SolsaRel.Skinning.CustomBreadCrumbEdit
{
    public class MyBreadCrumbPopupListBoxViewInfo :
        BreadCrumbPopupListBoxViewInfo
    {
        public MyBreadCrumbPopupListBoxViewInfo(BreadCrumbPopupListBox owner) : base(owner)
        {
        }

        protected override BaseListBoxItemPainter CreateItemPainter()
        {
            if (!IsSkinnedHighlightingEnabled)
                return new MyBreadCrumbPopupItemPainter();
            return new MyBreadCrumbPopupSkinItemPainter();
        }
    }
}
