/*
 * A breadcrumb popup form that differs from the base only by creating MyBreadCrumbPopupListBox for
 * its list.
 */
using DevExpress.XtraEditors.Popup;

namespace SolsaRel.Skinning.CustomBreadCrumbEdit
{
    public class MyBreadCrumbPopupForm :
        BreadCrumbPopupForm
    {
        public MyBreadCrumbPopupForm(DevExpress.XtraEditors.BreadCrumbEdit owner) : base(owner)
        {
        }

        protected override PopupListBox CreateListBox()
        {
            return new MyBreadCrumbPopupListBox(this);
        }
    }
}
