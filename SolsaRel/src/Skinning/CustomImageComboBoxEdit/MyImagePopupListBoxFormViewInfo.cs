/*
 * Layout for the popup list, created by MyImageComboBoxPopupListBox. Its only change is that rows
 * are drawn by MyPopupImageListBoxSkinItemPainter.
 */
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.ViewInfo;

namespace SolsaRel.Skinning.CustomImageComboBoxEdit
{
    public class MyImagePopupListBoxFormViewInfo : PopupImageComboBoxEditListBoxViewInfo
    {
        public MyImagePopupListBoxFormViewInfo(PopupImageComboBoxEditListBox form)
            : base(form)
        {
        }


        protected override DevExpress.XtraEditors.Drawing.BaseListBoxItemPainter CreateItemPainter()
        {
            return new MyPopupImageListBoxSkinItemPainter();
        }
    }
}
