/*
 * Skin item painter for the breadcrumb popup that adds nothing to its base.
 */
using DevExpress.XtraEditors.Popup;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomBreadCrumbEdit
{
    public class MyBreadCrumbPopupSkinItemPainter : BreadCrumbPopupSkinItemPainter
    {
    }
}
