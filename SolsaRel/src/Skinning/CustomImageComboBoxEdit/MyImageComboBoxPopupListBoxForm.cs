/*
 * The popup form that MyImageComboBoxEdit creates outside design mode. It supplies
 * MyImageComboBoxPopupListBox as the list and MyImageComboBoxPopupFormPainter as the frame
 * painter.
 */
using DevExpress.XtraEditors.Popup;

namespace SolsaRel.Skinning.CustomImageComboBoxEdit
{
    public class MyImageComboBoxPopupListBoxForm : PopupImageComboBoxEditListBoxForm
    {
        public MyImageComboBoxPopupListBoxForm(MyImageComboBoxEdit ownerEdit) : base(ownerEdit)
        {
        }

        protected override PopupListBox CreateListBox()
        {
            return new MyImageComboBoxPopupListBox(this);
        }

        protected override PopupBaseFormPainter CreatePainter()
        {
            return new MyImageComboBoxPopupFormPainter();
        }
    }
}
