/*
 * The popup list shown by MyImageComboBoxPopupListBoxForm. It uses MyImagePopupListBoxFormViewInfo
 * for its layout and item painting, and it keeps every row at least 28 pixels tall.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.ViewInfo;

namespace SolsaRel.Skinning.CustomImageComboBoxEdit
{
    public class MyImageComboBoxPopupListBox : PopupImageComboBoxEditListBox
    {
        private const int OneItemHeight = 28;

        public MyImageComboBoxPopupListBox(MyImageComboBoxPopupListBoxForm ownerForm) : base(ownerForm)
        {
        }

        protected override BaseStyleControlViewInfo CreateViewInfo()
        {
            return new MyImagePopupListBoxFormViewInfo(this);
        }

        /// <summary>
        /// The minimum is applied both when reading and when writing. A base height of 20 reads as
        /// 28 and an assignment of 20 stores 28, while 32 is read and stored unchanged.
        /// </summary>
        public override int ItemHeight
        {
            get
            {
                var value = base.ItemHeight;
                return (value < OneItemHeight) ? OneItemHeight : value;
            }
            set
            {
                value = (value < OneItemHeight) ? OneItemHeight : value;
                base.ItemHeight = value;
            }
        }

        private static void onDrawItem(object sender, ListBoxDrawItemEventArgs e)
        {
            var isMouseOver = e.State.HasFlag(DrawItemState.Selected);
            var isKeySel = e.State.HasFlag(DrawItemState.HotLight);

            e.Graphics.FillRectangle(SkinHelper.GetUntranslatedBrush(isMouseOver | isKeySel ? SkinHelper.SelectedItemBackgroundColor : e.Appearance.BackColor),
                e.Bounds);

            var info = e.Bounds;

            info.Offset(6, -1);
            info.Width -= 12;
            info.Height -= -1;
            e.Cache.DrawString(e.Item.ToString(), e.Appearance.Font,
                SkinHelper.GetUntranslatedBrush(e.Appearance.ForeColor), info, e.Appearance.GetStringFormat());

            e.Handled = true;
        }
    }
}
