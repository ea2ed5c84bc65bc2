/*
 * List box inside the breadcrumb node popup. It fixes every item at 28 pixels and draws each item
 * itself through the DrawItem event, using skin colors from ProducerSkinManager. Its view info and
 * painter are the custom subclasses, and the view info in turn chooses the item painter.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.ViewInfo;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomBreadCrumbEdit
{
    public class MyBreadCrumbNodePopupListBox : BreadCrumbNodePopupListBox
    {
        private const int OneItemHeight = 28;

        public MyBreadCrumbNodePopupListBox(BreadCrumbNodePopupForm popupForm) : base(popupForm)
        {
            // A static handler is attached, so drawing does not depend on instance state.
            DrawItem += onDrawItem;
        }

        protected override BaseStyleControlViewInfo CreateViewInfo()
        {
            return new MyBreadCrumbNodePopupListBoxViewInfo(this);
        }

        protected override BaseControlPainter CreatePainter()
        {
            return new MyBreadCrumbNodePopupListBoxPainter();
        }

        public override int ItemHeight
        {
            get
            {
                return MyBreadCrumbNodePopupListBox.OneItemHeight;
            }
            // Any assigned value is discarded and 28 is stored instead.
            set
            {
                base.ItemHeight = MyBreadCrumbNodePopupListBox.OneItemHeight;
            }
        }
        private static void onDrawItem(object sender, ListBoxDrawItemEventArgs e)
        {
            bool itemIsSelected = e.State.HasFlag(DrawItemState.Selected);
            bool itemIsHotlight = e.State.HasFlag(DrawItemState.HotLight);
                // Selected or hot-tracked items get the skin's selected background. Other items
                // use the appearance back color.
                e.Graphics.FillRectangle(ProducerSkinManager.Instance.GetUntranslatedBrush(
                        (itemIsSelected || itemIsHotlight)
                            ? ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.SelectedItemBackgroundColor
                            : e.Appearance.BackColor),
                    e.Bounds);
            Rectangle textBounds = e.Bounds;
            // The text is inset six pixels on each side, moved up one pixel and made one taller.
            // Bounds (0,28,200,28) become (6,27,188,29).
            textBounds.Offset(6, -1);
            textBounds.Width -= 12;
            textBounds.Height -= -1;
            e.Cache.DrawString(e.Item.ToString(), e.Appearance.Font,
                ProducerSkinManager.Instance.GetUntranslatedBrush(e.Appearance.ForeColor),
                textBounds, 
                e.Appearance.GetStringFormat());

            // Marks the item as drawn so the default item drawing does not paint over it.
            e.Handled = true;
        }
    }
}
