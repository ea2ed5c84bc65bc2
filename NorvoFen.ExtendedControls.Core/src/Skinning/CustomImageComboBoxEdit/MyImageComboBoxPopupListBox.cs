/*
 * Popup list of the styled dropdown. It enforces a minimum row height and swaps in a view info
 * whose item painter draws rows with prefixed skin elements. The chain runs from the popup form,
 * which creates this list box, to the list box, which creates its view info, to the view info,
 * which creates the item painter.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Popup;
using System;
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Drawing;


namespace NorvoFen.ExtendedControls.Core.Skinning.CustomImageComboBoxEdit
{
    public class MyImageComboBoxPopupListBox : PopupImageComboBoxEditListBox
    {
        /// <summary>
        /// Minimum row height in pixels; both the getter and the setter of ItemHeight clamp to it.
        /// </summary>
        const int OneItemHeight = 28;

        public MyImageComboBoxPopupListBox(MyImageComboBoxPopupListBoxForm ownerForm) : base(ownerForm)
        {
        }

        protected override BaseStyleControlViewInfo CreateViewInfo()
        {
            return new MyImagePopupListBoxFormViewInfo(this);
        }

        /// <summary>
        /// Example: setting 20 stores 28, while a base height of 32 is kept, so rows can grow but
        /// never drop below 28.
        /// </summary>
        public override int ItemHeight
        {
            get
            {
                return Math.Max(base.ItemHeight, OneItemHeight);
            }
            set
            {
                base.ItemHeight = Math.Max(value, OneItemHeight);
            }
        }

        private static void onDrawItem(object sender, ListBoxDrawItemEventArgs e)
        {
            bool isSelected = e.State.HasFlag(DrawItemState.Selected);
            bool isHotLight = e.State.HasFlag(DrawItemState.HotLight);
            e.Graphics.FillRectangle(ProducerSkinManager.Instance.GetUntranslatedBrush(
                isSelected || isHotLight
                    ? ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.SelectedItemBackgroundColor
                    : e.Appearance.BackColor
                ), e.Bounds);

            Rectangle r = e.Bounds;
            r.Offset(6, -1);
            r.Width -= 6 * 2;
            r.Height -= -1;

            e.Cache.DrawString(e.Item.ToString(), e.Appearance.Font, ProducerSkinManager.Instance.GetUntranslatedBrush(e.Appearance.ForeColor), r, e.Appearance.GetStringFormat());
            e.Handled = true;
        }

    }




    /// <summary>
    /// View info for the popup list; its only change is the item painter, which maps skin elements
    /// to prefixed names.
    /// </summary>
    public class MyImagePopupListBoxFormViewInfo : PopupImageComboBoxEditListBoxViewInfo
    {
        public MyImagePopupListBoxFormViewInfo(PopupImageComboBoxEditListBox form) : base(form)
        {
        }



        protected override DevExpress.XtraEditors.Drawing.BaseListBoxItemPainter CreateItemPainter()
        {
            return new MyPopupImageListBoxSkinItemPainter();
        }
    }
}
