/*
 * Node popup form that swaps in MyBreadCrumbNodePopupListBox as its list box.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Popup;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomBreadCrumbEdit
{
    public class MyBreadCrumbNodePopupForm : BreadCrumbNodePopupForm
    {
        public MyBreadCrumbNodePopupForm(BreadCrumbEdit owner)
            : base(owner)
        { }

        protected override PopupListBox CreateListBox()
        {
            return new MyBreadCrumbNodePopupListBox(this);
        }
    }
}
