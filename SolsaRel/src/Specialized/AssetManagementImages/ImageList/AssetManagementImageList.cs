/*
 * Extends the ImageListView thumbnail grid with a default thumbnail size, skinned font and
 * background, an on-demand MyThumbnailsRenderer and an optional per-item hover menu icon. The
 * renderer is read from the base class's private mRenderer field by reflection, so GetRenderer,
 * EnsureRenderer and Initialize all work on whatever renderer the base holds. With
 * WantHoverMenuIcon on, mouse moves repaint the item under the pointer. A left-button release on
 * the item's top-right gear area selects that item and raises NeedShowHoverMenu with a screen
 * point below the gear.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Manina.Windows.Forms;
using SolsaRel.General;
using SolsaRel.Skinning;

namespace SolsaRel.Specialized.AssetManagementImages.ImageList
{

    public class AssetManagementImageList : ImageListView
    {

        #region Fields

        public static readonly Size DefaultThumbnailSize = new Size(200, 150);

        private Color _altBackColor = SkinHelper.DialogBackgroundColor;
        
        #endregion

        #region Constructors

        public AssetManagementImageList()
        {
            ShellIconFallback = false;
        }

        #endregion

        #region Properties

        protected override Padding DefaultMargin => new Padding(0, 0, 0, 0);

        #endregion

        #region Events

        public event EventHandler<NeedShowHoverMenuEventArgs> NeedShowHoverMenu;

        #endregion

        /// <summary>
        /// Works before the control is created, because EnsureRenderer installs a renderer if none
        /// is present.
        /// </summary>
        public void Initialize(bool showDescription)
        {
            MyThumbnailsRenderer renderer = EnsureRenderer();
            renderer.ShowDescription = showDescription;
        }

        #region Additional Properties

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Size? InnerPadding { get; set; }

        [System.ComponentModel.DefaultValue(false)]
        public bool WantHoverMenuIcon { get; set; }

        #endregion

        #region Renderer

        public MyThumbnailsRenderer EnsureRenderer()
        {
            MyThumbnailsRenderer renderer = GetRenderer();

            if (renderer == null)
            {
                renderer = new MyThumbnailsRenderer(true, true);
                SetRenderer(renderer);
            }

            return renderer;
        }

        public MyThumbnailsRenderer GetRenderer()
        {
            // Returns null both when the base has no renderer and when its renderer is not a
            // MyThumbnailsRenderer. In either case EnsureRenderer installs a new
            // MyThumbnailsRenderer.
            return ReflectionHelpers.GetField<ImageListViewRenderer>(this, "mRenderer") as MyThumbnailsRenderer;
        }

        #endregion

        #region Overrides

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            Font = SkinHelper.ImageListAppearanceInfo.CaptionFont;
            // Each assignment of DefaultImage gets its own clone of the shared resource image.
            DefaultImage = (Image)SkinningResourcesHolder.X19.Clone();

            ThumbnailSize = DefaultThumbnailSize;

            EnsureRenderer();
            ImageListViewColorExtensions.SetColors(this);

            // Once the renderer and colors are applied, DefaultImage is swapped for a second fresh
            // clone. The first clone is then disposed, so only one clone stays referenced by the
            // control.
            Image firstDefaultImage = DefaultImage;
            DefaultImage = (Image)SkinningResourcesHolder.X19.Clone();
            firstDefaultImage?.Dispose();
        }

        /// <summary>
        /// This is the only way to change the background: the field is updated first, then the
        /// BackColor setter pushes the stored color to the base control.
        /// </summary>
        public void SetAlternativeBackColor(Color color)
        {
            _altBackColor = color;
            BackColor = color;
        }

        public Color GetAlternativeBackColor()
        {
            return _altBackColor;
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Color BackColor
        {
            get { return _altBackColor; }
            // The assigned value is ignored and the stored _altBackColor is applied instead, so a
            // plain BackColor assignment only reapplies the current alternative color.
            set { base.BackColor = _altBackColor; }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            if (WantHoverMenuIcon)
            {
                ImageListView.HitInfo info;
                HitTest(e.Location, out info);
                if (info.ItemHit)
                {
                    int idx = info.ItemIndex;
                    Rectangle bounds = layoutManager.GetItemBounds(idx);
                    // Only the bounds of the item under the pointer are invalidated, on every
                    // mouse move while the hover icon is wanted.
                    Invalidate(bounds);
                }
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            
            if (WantHoverMenuIcon && e.Button == MouseButtons.Left)
            {
                ImageListView.HitInfo info;
                HitTest(e.Location, out info);
                if (info.ItemHit)
                {
                    int idx = info.ItemIndex;
                    Rectangle bounds = layoutManager.GetItemBounds(idx);
                    // The gear hit area has the renderer's gear size and sits in the item's
                    // top-right corner. For example, bounds with Right 210 and Top 10 and a 16x16
                    // gear give the rectangle (194, 10, 16, 16).
                    Size imgSize = MyThumbnailsRenderer.GetGearRectSize();
                    Rectangle rect = new Rectangle(bounds.Right - imgSize.Width, bounds.Top, imgSize.Width, imgSize.Height);
                    if (rect.Contains(e.Location))
                    {
                        // The item is selected and focused before the event is raised, so handlers
                        // see it as the current item.
                        ImageListViewItem item = Items[idx];
                        item.Selected = true;
                        item.Focused = true;
                        IsOnHoverMenu = false;

                        // The menu anchor is the gear's bottom-left corner, converted to screen
                        // coordinates: (194, 26) in the example.
                        Point pnt = new Point(rect.X, rect.Y + rect.Height);
                        NeedShowHoverMenu?.Invoke(this, new NeedShowHoverMenuEventArgs(PointToScreen(pnt)));
                    }
                }
            }
            
            // The base handler runs after the hover-menu handling, so base mouse-up processing
            // already sees the changed selection.
            base.OnMouseUp(e);
        }

        #endregion

    }

}
