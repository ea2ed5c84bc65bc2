/*
 * Breadcrumb view info that swaps in custom painters and shifts node geometry by one pixel.
 * Outside design mode it uses the custom button and node painters. It uses the skinned border
 * painter only when a border-skin provider with non-empty skin info was supplied. Node bounds are
 * moved one pixel down and shortened, and caption bounds are moved one pixel up and lengthened.
 * Both adjustments leave the bottom edge where the base put it.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Paint;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Popup;
using SolsaRel.Skinning.CustomTextEdit.BorderSkinning;

namespace SolsaRel.Skinning.CustomBreadCrumbEdit
{
    public class MyBreadCrumbEditViewInfo :
        BreadCrumbEditViewInfo
    {
        /// <summary>
        /// Stays null when the single-argument constructor is used, which forces the base border
        /// painter.
        /// </summary>
        private readonly IMyBorderSkinInfoProvider _skinInfoProvider;

        public MyBreadCrumbEditViewInfo(RepositoryItem item, IMyBorderSkinInfoProvider skinInfoProvider) :
            base(item)
        {
            _skinInfoProvider = skinInfoProvider;
        }

        public MyBreadCrumbEditViewInfo(RepositoryItem item) :
            base(item)
        {
        }

        /// <summary>
        /// Falls back to the base painter in design mode, when there is no provider, or when its
        /// BorderSkinInfo.IsEmpty() is true. Otherwise the provider's skin info drives
        /// MySkinTextBorderPainter.
        /// </summary>
        protected override BorderPainter GetDefaultSkinBorderPainter(
            DevExpress.Skins.ISkinProvider provider)
        {
            if (DesignModeHelper.IsDesignMode || _skinInfoProvider == null ||
                _skinInfoProvider.BorderSkinInfo.IsEmpty())
                return base.GetDefaultSkinBorderPainter(provider);
            return new MySkinTextBorderPainter(provider, _skinInfoProvider);
        }

        /// <summary>
        /// The custom button painter is built from the currently active look and feel.
        /// </summary>
        protected override DevExpress.XtraEditors.Drawing.EditorButtonPainter CreateButtonPainter()
        {
            if (DesignModeHelper.IsDesignMode)
                return base.CreateButtonPainter();
            return new CustomButtonEdit.MyButtonEditSkinEditorButtonPainter(LookAndFeel.ActiveLookAndFeel);
        }

        protected override BaseBreadCrumbNodePainter CreateNodePainter()
        {
            if (DesignModeHelper.IsDesignMode)
                return base.CreateNodePainter();
            return new MySkinBreadCrumbNodePainter();
        }

        /// <summary>
        /// This is false for any owner that is not a MyBreadCrumbEdit, so other owners always get
        /// the bordered node offset.
        /// </summary>
        private bool hasNoBorder
        {
            get
            {
                var item = OwnerControl as MyBreadCrumbEdit;
                return item != null && item.BorderStyle == BorderStyles.NoBorder;
            }
        }

        /// <summary>
        /// The top moves down 1 pixel and the height shrinks by 1 pixel. Without a border, the top
        /// goes back up 1 pixel but keeps the reduced height. For example, base (10,2,50,20)
        /// becomes (10,3,50,19), or (10,2,50,19) without a border.
        /// </summary>
        protected override Rectangle CalcNodeBounds(BreadCrumbNode node,
            Rectangle ownerBounds, Size captionSize,
            int offset)
        {
            var baseResult = base.CalcNodeBounds(node, ownerBounds, captionSize, offset);
            var result = new Rectangle(baseResult.X, baseResult.Y + 1, baseResult.Width,
                baseResult.Height - 1);

            if (hasNoBorder)
                result = new Rectangle(result.Left, result.Top - 1,
                    result.Width, result.Height);

            return result;
        }

        /// <summary>
        /// The top moves up 1 pixel and the height grows by 1 pixel, so the bottom stays put. For
        /// example, (12,5,30,14) becomes (12,4,30,15).
        /// </summary>
        protected override Rectangle CalcNodeCaptionBounds(BreadCrumbNode node, Rectangle nodeBounds, Size captionSize)
        {
            var baseResult = base.CalcNodeCaptionBounds(node, nodeBounds, captionSize);
            var result = new Rectangle(baseResult.X, baseResult.Y - 1,
                baseResult.Width, baseResult.Height + 1);
            return result;
        }

        protected override void CalcContentRect(Rectangle bounds)
        {
            base.CalcContentRect(bounds);
        }
    }
}
