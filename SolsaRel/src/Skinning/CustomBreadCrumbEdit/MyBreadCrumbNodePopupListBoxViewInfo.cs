/*
 * Chooses the item painter for the node popup list: the plain painter when skinned highlighting is
 * disabled, and the skin painter when it is enabled.
 */
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Popup;

namespace SolsaRel.Skinning.CustomBreadCrumbEdit
{
    public class MyBreadCrumbNodePopupListBoxViewInfo :
        BreadCrumbNodePopupListBoxViewInfo
    {
        public MyBreadCrumbNodePopupListBoxViewInfo(BreadCrumbPopupListBox owner) : base(owner)
        {
        }

        protected override BaseListBoxItemPainter CreateItemPainter()
        {
            if (!IsSkinnedHighlightingEnabled)
                return new MyBreadCrumbNodePopupItemPainter();
            return new MyBreadCrumbNodePopupSkinItemPainter();
        }
    }
}
