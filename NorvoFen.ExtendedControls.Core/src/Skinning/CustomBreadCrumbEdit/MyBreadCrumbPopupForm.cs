/*
 * Breadcrumb popup form that swaps in MyBreadCrumbPopupListBox as its list box.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Popup;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomBreadCrumbEdit
{
    public class MyBreadCrumbPopupForm : BreadCrumbPopupForm
    {
        public MyBreadCrumbPopupForm(BreadCrumbEdit owner)
            : base(owner)
        { }

        protected override PopupListBox CreateListBox()
        {
            return new MyBreadCrumbPopupListBox(this);
        }
    }
}
