/*
 * Popup form of the skinned combo box, created by the edit control; its frame is drawn by the
 * same skinned frame painter as the image combo box's popup.
 */
using DevExpress.XtraEditors.Popup;
using NorvoFen.ExtendedControls.Core.Skinning.CustomImageComboBoxEdit;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomComboBoxEdit
{
    public class MyComboBoxPopupListBoxForm : ComboBoxPopupListBoxForm
    {
        public MyComboBoxPopupListBoxForm(MyComboBoxEdit ownerEdit) : base(ownerEdit)
        {
        }

        protected override PopupBaseFormPainter CreatePainter()
        {
            return new MyImageComboBoxPopupFormPainter();
        }
    }
}
