/*
 * View info for MyBreadCrumbEdit. It picks the custom border, button and node painters outside
 * design mode. It also shifts node rectangles by a pixel relative to the base layout. The border
 * painter depends on an IMyBorderSkinInfoProvider, normally the owning edit, passed in by
 * RepositoryItemMyBreadCrumbEdit.CreateViewInfo.
 */
using System.Drawing;
using DevExpress.Utils.Drawing;
using DevExpress.Skins;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;
using NorvoFen.ExtendedControls.Core.General;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButtonEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit.BorderSkinning;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomBreadCrumbEdit
{
    public class MyBreadCrumbEditViewInfo : DevExpress.XtraEditors.ViewInfo.BreadCrumbEditViewInfo
    {
        private readonly IMyBorderSkinInfoProvider _skinInfoProvider;

        public MyBreadCrumbEditViewInfo(RepositoryItem item, IMyBorderSkinInfoProvider skinInfoProvider)
            : base(item)
        {
            _skinInfoProvider = skinInfoProvider;
        }

        /// <summary>
        /// Built through this constructor, the provider stays null, so the base border painter is
        /// always used.
        /// </summary>
        public MyBreadCrumbEditViewInfo(RepositoryItem item) : base(item)
        {
        }

        protected override BorderPainter GetDefaultSkinBorderPainter(ISkinProvider provider)
        {
            // The base border painter is used in design mode, without a provider, or when the
            // provider's skin info is empty.
            if (DesignModeHelper.IsDesignMode || _skinInfoProvider == null || _skinInfoProvider.BorderSkinInfo.IsEmpty())
            {
                return base.GetDefaultSkinBorderPainter(provider);
            }
            return new MySkinTextBorderPainter(provider, _skinInfoProvider);
        }

        protected override EditorButtonPainter CreateButtonPainter()
        {
            if (DesignModeHelper.IsDesignMode)
            {
                return base.CreateButtonPainter();
            }
            else
            {
                return new MyButtonEditSkinEditorButtonPainter(LookAndFeel.ActiveLookAndFeel, true);
            }
        }

        protected override BaseBreadCrumbNodePainter CreateNodePainter()
        {
            if (DesignModeHelper.IsDesignMode)
            {
                return base.CreateNodePainter();
            }

            return new MySkinBreadCrumbNodePainter();
        }

        /// <summary>
        /// False when the owner is not a MyBreadCrumbEdit, including when it is null.
        /// </summary>
        private bool hasNoBorder
        {
            get
            {
                BreadCrumbEdit ownerControl = OwnerControl;
                return (ownerControl is MyBreadCrumbEdit) && ((MyBreadCrumbEdit)ownerControl).BorderStyle == DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            }
        }

        protected override Rectangle CalcNodeBounds(BreadCrumbNode node, Rectangle ownerBounds, Size captionSize, int offset)
        {
            Rectangle rectangle = base.CalcNodeBounds(node, ownerBounds, captionSize, offset);
            // The node moves down one pixel and loses one pixel of height, so its bottom stays in
            // place. Without a border it then moves back up, keeping the reduced height. Base
            // (0,0,50,20) becomes (0,1,50,19), and with no border (0,0,50,19).
            rectangle = new Rectangle(rectangle.X, rectangle.Y + 1, rectangle.Width, rectangle.Height - 1);
            if (hasNoBorder)
            {
                rectangle = new Rectangle(rectangle.Left, rectangle.Top - 1, rectangle.Width, rectangle.Height);
            }

            return rectangle;
        }
        protected override Rectangle CalcNodeCaptionBounds(BreadCrumbNode node, Rectangle nodeBounds, Size captionSize)
        {
            Rectangle rectangle = base.CalcNodeCaptionBounds(node, nodeBounds, captionSize);
            // Adding -1 to Y and subtracting -1 from Height moves the caption up one pixel and
            // makes it one taller, so its bottom stays. For example, (5,4,30,14) becomes
            // (5,3,30,15).
            rectangle = new Rectangle(rectangle.X, rectangle.Y + -1, rectangle.Width, rectangle.Height - -1);

            return rectangle;
        }
        protected override void CalcContentRect(Rectangle bounds)
        {
            base.CalcContentRect(bounds);
        }


    }
}
