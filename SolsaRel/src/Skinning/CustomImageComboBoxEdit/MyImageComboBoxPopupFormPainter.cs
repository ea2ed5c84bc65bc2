using DevExpress.XtraEditors.Popup;

namespace SolsaRel.Skinning.CustomImageComboBoxEdit
{
    public class MyImageComboBoxPopupFormPainter : PopupBaseSizeableFormPainter
    {
    }
}
