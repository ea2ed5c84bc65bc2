/*
 * Renders thumbnail tiles for an AssetManagementImageList and hands Details view to
 * MyDetailsListRenderer. Layout shrinks the item area by the list's inner padding. MeasureItem
 * sizes each tile from the thumbnail size plus optional caption and description lines, and stores
 * the caption height that DoDrawItemCore later uses to place the description. DrawItem paints the
 * fills, delegates the thumbnail and text to the overridable DoDrawItemCore, adds the borders, and
 * on hover draws an edit icon whose hit area matches GetGearRectSize. Descriptions are built once
 * per item Guid and kept in a private cache.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraEditors.Drawing;
using Manina.Windows.Forms;
using NorvoFen.ExtendedControls.Core.General;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using Control = System.Windows.Forms.Control;
using Cursors = System.Windows.Forms.Cursors;
using TextFormatFlags = System.Windows.Forms.TextFormatFlags;
using TextRenderer = System.Windows.Forms.TextRenderer;

namespace NorvoFen.ExtendedControls.Core.Specialized.AssetManagementImages.ImageList
{
    public class MyThumbnailsRenderer : MyDetailsListRenderer
    {
        /// <summary>
        /// Gap between a tile's edge and its thumbnail on every side; it is also the margin around
        /// the hover icon.
        /// </summary>
        public static readonly Size OneItemPadding = new Size(4, 4);
        /// <summary>
        /// Default inner padding of the item area, used when the list sets none.
        /// </summary>
        const int ContentPaddingLeftRight = 7;
        const int ContentPaddingTopBottom = 10;
        const int DistanceImageToText = 6;
        const int GearOffsetX = 4;
        const int GearOffsetY = 4; 

        /// <summary>
        /// Entries are only added, never removed, so each item Guid's description is computed once
        /// for this renderer's lifetime; null results from Details providers are cached as well.
        /// </summary>
        private readonly Dictionary<Guid, string> _descriptionCache = new Dictionary<Guid, string>();

        public MyThumbnailsRenderer()
            : this(false, false)
        { }

        public MyThumbnailsRenderer(bool showText, bool showDescription)
        {
            ShowText = showText;
            ShowDescription = showDescription; 
        }

        public override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);

            if (ImageListView.View != View.Details)
            {
                // The cast requires the renderer to be attached to an AssetManagementImageList and
                // throws otherwise. A negative Inflate trims each side, so with the default 7 x 10
                // a 500 x 400 area becomes 486 x 380.
                var padding = ((AssetManagementImageList)ImageListView).InnerPadding ?? new Size(ContentPaddingLeftRight, ContentPaddingTopBottom);
                Rectangle itemAreaBounds = e.ItemAreaBounds;
                itemAreaBounds.Inflate(-padding.Width, -padding.Height);
                e.ItemAreaBounds = itemAreaBounds;
            }
        }

        public override Size MeasureItemMargin(View view)
        {
            if (view == View.Details)
                return base.MeasureItemMargin(view);
            else
            {
                // Tiles are spaced 16 pixels apart horizontally and 12 pixels apart vertically.
                return new Size(16, 12);
            }
        }

        public override Size MeasureItem(View view)
        {
            if (view == View.Details)
                return base.MeasureItem(view);
            else
            {
                // TextHeight is refreshed here from the caption font and later offsets the
                // description in DoDrawItemCore, so tiles must be measured before they are drawn
                // to pick up a new skin.
                TextHeight = SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.ImageListAppearanceInfo.CaptionFont.Height;
                Size itemPadding = OneItemPadding;
                Size result = ImageListView.ThumbnailSize;
                result.Height += itemPadding.Height * 2;
                result.Width += itemPadding.Width * 2;
                // Both lines are budgeted at the caption height, plus one image-to-text gap if any
                // line is shown: a 96 x 96 thumbnail with a 15-pixel caption and both lines gives
                // 104 x (96 + 8 + 15 + 15 + 6) = 104 x 140.
                if (ShowText || ShowDescription)
                {
                    if (ShowText)
                        result.Height += TextHeight; 
                    if (ShowDescription)
                        result.Height += TextHeight;
                    result.Height += DistanceImageToText;
                }
                return result;
            }
        }

        protected int TextHeight { get; set; }

        public bool ShowDescription { get; set; }
        public bool ShowText { get; set; }

        public override void DrawItem(Graphics g, ImageListViewItem item, ItemState state, Rectangle bounds)
        {
            if (ImageListView.View == View.Details)
            {
                base.DrawItem(g, item, state, bounds);
            }
            else
            {
                // The fills stack in order: the base colour, then disabled or selected, then hover
                // on top.
                using (SolidBrush backgroundBrush = new SolidBrush(ImageListView.Enabled ? ImageListView.Colors.BackColor : ImageListView.Colors.DisabledBackColor))
                    g.FillRectangle(backgroundBrush, bounds);
                if ((state & ItemState.Disabled) != 0)
                {
                    using (SolidBrush brush = new SolidBrush(ImageListView.Colors.DisabledColor1))
                        g.FillRectangle(brush, bounds);
                }
                else if ((state & ItemState.Selected) != 0 || ((state & ItemState.Selected) != 0 && (state & ItemState.Hovered) != 0))
                {
                    using (SolidBrush brush = new SolidBrush(ImageListView.Colors.SelectedColor1))
                        g.FillRectangle(brush, bounds);
                }
                if ((state & ItemState.Hovered) != 0)
                {
                    using (SolidBrush brush = new SolidBrush(ImageListView.Colors.HoverColor1))
                        g.FillRectangle(brush, bounds);
                }

                // The thumbnail and text are drawn between the fills and the borders, so the
                // borders stay visible over the image.
                DoDrawItemCore(g, item, state, bounds); 

                // A disabled tile gets a 1-pixel border; a selected tile gets a 2-pixel border
                // drawn one pixel inside the edge, so its full width falls within bounds.
                if ((state & ItemState.Disabled) != 0)
                {
                    using (Pen pen = new Pen(ImageListView.Colors.DisabledBorderColor, 1f))
                        g.DrawRectangle(pen, bounds.Left + 0, bounds.Top + 0, bounds.Width - 1, bounds.Height - 1);
                }
                else if ((state & ItemState.Selected) != 0)
                {
                    using (Pen pen = new Pen(ImageListView.Colors.SelectedBorderColor, 2f))
                        g.DrawRectangle(pen, bounds.Left + 1, bounds.Top + 1, bounds.Width - 2, bounds.Height - 2);
                }
                if ((state & ItemState.Hovered) != 0 && (state & ItemState.Selected) == 0)
                {
                    using (Pen pen = new Pen(ImageListView.Colors.HoverBorderColor))
                        g.DrawRectangle(pen, bounds.Left + 0, bounds.Top + 0, bounds.Width - 1, bounds.Height - 1);
                }

                // The edit icon appears only on hovered tiles, and only when the list enables
                // WantHoverMenuIcon.
                if ((state & ItemState.Hovered) != 0 && ((AssetManagementImageList)ImageListView).WantHoverMenuIcon)
                {
                    var holder = SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.ExternalResources.ImageListResourcesHolder;

                    var iconNormal = holder.BearbeitenHover;
                    var iconSize = iconNormal.Size;
                    var bgRectSize = GetGearRectSize(); 

                    // The icon sits 4 pixels from the right and top edges. Inflating it by 4 gives
                    // exactly the hit area: left Right - w - 8, top Top, size w + 8 by h + 8.
                    Rectangle gearRect = new Rectangle(bounds.Right - iconSize.Width - GearOffsetX, bounds.Top + GearOffsetY, iconSize.Width, iconSize.Height);
                    Rectangle gearBgRect = new Rectangle(bounds.Right - bgRectSize.Width, bounds.Top, bgRectSize.Width, bgRectSize.Height);
                    // The hit test uses the current mouse position in control coordinates at paint
                    // time, and the same result switches between the hover icon and a hand cursor.
                    bool isOverGear = gearBgRect.Contains(ImageListView.PointToClient(Control.MousePosition));

                    Image gearImage = isOverGear ? holder.BearbeitenHover : holder.BearbeitenNormal;
                    ImageListView.Cursor = isOverGear ? Cursors.Hand : Cursors.Default;

                    using (SolidBrush brush = new SolidBrush(ImageListView.Colors.HoverBorderColor))
                    {
                        var inflateRect = gearRect;
                        inflateRect.Inflate(OneItemPadding.Width, OneItemPadding.Height);
                        g.FillRectangle(brush, inflateRect);
                    }

                    g.DrawImageUnscaled(gearImage, gearRect);
                }
            }
        }

        /// <summary>
        /// The icon size plus 4 pixels on every side, so 16 x 16 becomes 24 x 24; this is the same
        /// top-right area that DrawItem hit-tests.
        /// </summary>
        public static Size GetGearRectSize()
        {
            var holder = SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.ExternalResources.ImageListResourcesHolder;
            var iconNormal = holder.BearbeitenHover;
            var iconSize = iconNormal.Size;
            Size bgRectSize = new Size(iconSize.Width + 2 * OneItemPadding.Width, iconSize.Height + 2 * OneItemPadding.Height);
            return bgRectSize; 
        }

        protected virtual Rectangle DoDrawItemCore(Graphics g, ImageListViewItem item, ItemState state, Rectangle bounds)
        {
            Size itemPadding = OneItemPadding;

            // The thumbnail may not be cached yet; in that case no image is drawn and
            // Rectangle.Empty is returned.
            var thumbnailImage = item.GetCachedImage(CachedImageType.Thumbnail);

            Rectangle destinationRect;
            if (thumbnailImage != null)
            {
                // Fits the image into the thumbnail box that starts one padding inside the tile;
                // the returned rectangle is where the image actually landed.
                destinationRect = Manina.Windows.Forms.Utility.GetSizedImageBounds(thumbnailImage, new Rectangle(bounds.Location + itemPadding, ImageListView.ThumbnailSize));
                g.DrawImage(thumbnailImage, destinationRect);
            }
            else
                destinationRect = Rectangle.Empty; 

            var appearanceInfo = SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.ImageListAppearanceInfo;

            if (ShowText)
            {
                Color foreColor = ImageListView.Colors.ForeColor;
                if ((state & ItemState.Disabled) != 0)
                    foreColor = ImageListView.Colors.DisabledForeColor;
                else if ((state & ItemState.Selected) != 0)
                    foreColor = ImageListView.Colors.SelectedForeColor;

                string text = item.Text;
                Size size = TextRenderer.MeasureText(text, appearanceInfo.CaptionFont);
                // The caption line is as wide as the thumbnail, sits below the thumbnail box plus
                // the 6-pixel gap, uses the measured text height, and is centred and ellipsized.
                Rectangle textRectangle = new Rectangle(
                    bounds.Left + itemPadding.Width, bounds.Top + itemPadding.Height + ImageListView.ThumbnailSize.Height + DistanceImageToText, 
                    ImageListView.ThumbnailSize.Width, size.Height);
                TextRenderer.DrawText(g, text, appearanceInfo.CaptionFont, textRectangle, foreColor, TextFormatFlags.EndEllipsis | TextFormatFlags.HorizontalCenter | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter | TextFormatFlags.PreserveGraphicsClipping);
            }

            if (ShowDescription)
            {
                // The description always sits one TextHeight below the caption slot, whether or
                // not the caption is drawn; a null or empty description draws nothing.
                string description = getCachedDescription(item);
                if (!string.IsNullOrEmpty(description))
                {
                    var descriptionColor = appearanceInfo.DescriptionTextColor;
                    if ((state & ItemState.Disabled) != 0)
                        descriptionColor = ImageListView.Colors.DisabledForeColor;
                    Size size = TextRenderer.MeasureText(description, appearanceInfo.DescriptionFont);

                    Rectangle textRectangle = new Rectangle( 
                        bounds.Left + itemPadding.Width, bounds.Top + itemPadding.Height + ImageListView.ThumbnailSize.Height + DistanceImageToText + TextHeight, 
                        ImageListView.ThumbnailSize.Width, size.Height);
                    TextRenderer.DrawText(g, description, appearanceInfo.DescriptionFont, textRectangle, descriptionColor, TextFormatFlags.EndEllipsis | TextFormatFlags.HorizontalCenter | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter | TextFormatFlags.PreserveGraphicsClipping);
                }
            }

            return destinationRect; 
        }

        /// <summary>
        /// Sources in priority order: a MyImageListViewItem's Details, then a Tag implementing
        /// IImageListViewItemDetailsProvider, then file information from an
        /// IImageListViewItemInfoProvider Tag or from the file name.
        /// </summary>
        private string getCachedDescription(ImageListViewItem item)
        {
            if (item == null)
                return string.Empty;

            var guid = ReflectionHelpers.GetProperty<Guid>(item, "Guid"); 

            string result;
            if (_descriptionCache.TryGetValue(guid, out result))
                return result;

            var myItem = item as MyImageListViewItem; 
            if (myItem != null)
            {
                result = myItem.Details;
            }
            else
            {
                var detailsProvider = item.Tag as IImageListViewItemDetailsProvider; 
                if (detailsProvider != null)
                {
                    result = detailsProvider.Details; 
                }
                else
                {
                    var infoProvider = item.Tag as IImageListViewItemInfoProvider; 

                    ImageFileInformation fileInformation;
                    if (infoProvider == null)
                        fileInformation = ImageFileInformationHelper.GetInformation(item.FileName);
                    else
                        fileInformation = ImageFileInformationHelper.GetInformation(infoProvider);
                    // Missing file information returns empty text without caching, so it is looked
                    // up again on the next paint.
                    if (fileInformation == null)
                        return string.Empty;
                    // Type always comes first; dimensions and size are appended only when
                    // non-empty, joined by a comma and a space.
                    var components = new List<string> { fileInformation.Type };
                    if (!string.IsNullOrEmpty(fileInformation.Dimensions))
                        components.Add(fileInformation.Dimensions);
                    if (!string.IsNullOrEmpty(fileInformation.Size))
                        components.Add(fileInformation.Size);
                    result = string.Join(", ", components);
                }
            }
            _descriptionCache[guid] = result;
            return result; 
        }
    }
}
