/*
 * An empty subclass of the skinned node popup item painter, used when skinned highlighting is on.
 */
using DevExpress.XtraEditors.Popup;

namespace SolsaRel.Skinning.CustomBreadCrumbEdit
{
    public class MyBreadCrumbNodePopupSkinItemPainter :
        BreadCrumbNodePopupSkinItemPainter
    {
    }
}
