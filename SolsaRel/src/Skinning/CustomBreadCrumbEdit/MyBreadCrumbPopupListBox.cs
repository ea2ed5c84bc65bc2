/*
 * The breadcrumb popup list box. It fixes rows at 28 pixels, supplies its own view info, and draws
 * every item itself. Items are painted with the selection colour when selected or hot-tracked,
 * with text inset 6 pixels at each side. Unlike the node popup list box, it keeps the base
 * painter.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.ViewInfo;
using System.Windows.Forms;

namespace SolsaRel.Skinning.CustomBreadCrumbEdit
{
    public class MyBreadCrumbPopupListBox :
        BreadCrumbPopupListBox
    {
        private const int OneItemHeight = 28;

        /// <summary>
        /// The DrawItem handler does all item drawing and sets Handled for every row.
        /// </summary>
        public MyBreadCrumbPopupListBox(BreadCrumbPopupFormBase ownerForm) : base(ownerForm)
        {
            DrawItem += onDrawItem;
        }

        protected override BaseStyleControlViewInfo CreateViewInfo()
        {
            return new MyBreadCrumbPopupListBoxViewInfo(this);
        }

        /// <summary>
        /// Assigning any value still stores 28, so row height cannot be changed from outside.
        /// </summary>
        public override int ItemHeight
        {
            get { return OneItemHeight; }
            set { base.ItemHeight = OneItemHeight; }
        }

        private static void onDrawItem(object sender, ListBoxDrawItemEventArgs e)
        {
            var isSelected = e.State.HasFlag(DrawItemState.Selected);
            var isHot = e.State.HasFlag(DrawItemState.HotLight);
            e.Graphics.FillRectangle(
                SkinHelper.GetUntranslatedBrush(isSelected || isHot
                    ? SkinHelper.SelectedItemBackgroundColor
                    : e.Appearance.BackColor), e.Bounds);
            var bounds = e.Bounds;
            const int eigthPixelOffsetX = 6;
            const int marginPixelsX = 2 * eigthPixelOffsetX;
            const int oneLineGap = 1;
            // A 28-pixel row at (0,0) with width 200 becomes text bounds (6,-1,188,29), so the
            // bottom edge stays at 28.
            bounds.Offset(eigthPixelOffsetX, -oneLineGap);
            bounds.Width -= marginPixelsX;
            bounds.Height -= -oneLineGap;
            e.Cache.DrawString(e.Item.ToString(), e.Appearance.Font,
                SkinHelper.GetUntranslatedBrush(e.Appearance.ForeColor), bounds,
                e.Appearance.GetStringFormat());
            e.Handled = true;
        }
    }
}
