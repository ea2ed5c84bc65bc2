/*
 * Frame painter for the dropdown popup; it draws the sizeable popup frame exactly as its base
 * does.
 */
using DevExpress.XtraEditors.Popup;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomImageComboBoxEdit
{
    public class MyImageComboBoxPopupFormPainter : PopupBaseSizeableFormPainter
    {
    }
}
