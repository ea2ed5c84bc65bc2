/*
 * A node popup form that differs from the base only by building MyBreadCrumbNodePopupListBox. That
 * list box brings 28-pixel rows and custom item drawing.
 */
using DevExpress.XtraEditors.Popup;

namespace SolsaRel.Skinning.CustomBreadCrumbEdit
{
    public class MyBreadCrumbNodePopupForm :
        BreadCrumbNodePopupForm
    {
        public MyBreadCrumbNodePopupForm(DevExpress.XtraEditors.BreadCrumbEdit owner) : base(owner)
        {
        }

        protected override PopupListBox CreateListBox()
        {
            return new MyBreadCrumbNodePopupListBox(this);
        }
    }
}
