/*
 * Popup form of the styled dropdown, created by the edit control. It supplies the custom list box
 * with its taller rows and the custom frame painter.
 */
using DevExpress.XtraEditors.Popup;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomImageComboBoxEdit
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
