/*
 * Swaps the breadcrumb selector's view info so that nodes are drawn by
 * MySkinBreadCrumbNodePainter. When the owning control is a MyBreadCrumbEdit with no border, each
 * node rectangle is also made two pixels taller. The selector creates its view info lazily on
 * first access. The view info supplies the painter and adjusts node bounds after the base layout
 * has computed them.
 */
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.BreadCrumbEditSelector;
using DevExpress.XtraEditors.BreadCrumbEditSelector.ViewInfo;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;

namespace SolsaRel.Skinning.CustomBreadCrumbEdit
{
    public class MyBreadCrumbSelector : BreadCrumbSelector
    {
        private MyBreadCrumbSelectorViewInfo _viewInfo;

        public MyBreadCrumbSelector(IBreadCrumbOwner owner)
            : base(owner)
        {
        }

        protected override BaseControlViewInfo ViewInfo
        {
            // Created on the first read and reused afterwards, so every later layout and paint
            // pass uses the same instance.
            get { return _viewInfo ?? (_viewInfo = new MyBreadCrumbSelectorViewInfo(this)); }
        }
    }

    public class MyBreadCrumbSelectorViewInfo : BreadCrumbSelectorViewInfo
    {
        public MyBreadCrumbSelectorViewInfo(BreadCrumbSelector owner)
            : base(owner)
        {
        }

        protected override BaseBreadCrumbNodePainter CreateNodePainter()
        {
            return new MySkinBreadCrumbNodePainter();
        }

        /// <summary>
        /// Hands the work to the base layout unchanged, as the dropdown button and content
        /// rectangle overrides below also do.
        /// </summary>
        protected override Rectangle CalcNodeCaptionBounds(BreadCrumbNode node, Rectangle nodeBounds, Size captionSize)
        {
            return base.CalcNodeCaptionBounds(node, nodeBounds, captionSize);
        }

        protected override Rectangle CalcDropDownButtonBounds(BreadCrumbNode node, Rectangle nodeBounds)
        {
            return base.CalcDropDownButtonBounds(node, nodeBounds);
        }

        protected override void CalcContentRect(Rectangle bounds)
        {
            base.CalcContentRect(bounds);
        }

        private bool hasNoBorder
        {
            get
            {
                // Null when the owner is any other control, which keeps the default node height.
                var b = OwnerControl.Owner as MyBreadCrumbEdit;

                return b != null && ((BaseControl)b).BorderStyle == DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            }
        }

        protected override Rectangle CalcNodeBounds(BreadCrumbNode node, Rectangle ownerBounds, Size captionSize, int offset)
        {
            var ret = base.CalcNodeBounds(node, ownerBounds, captionSize, offset);

            if (hasNoBorder)
            {
                // Only the height grows: a 20-pixel-tall node keeps its left, top and width and
                // becomes 22 pixels tall.
                ret = new Rectangle(ret.Left, ret.Top, ret.Width, ret.Height + 2);
            }

            return ret;
        }
    }
}
