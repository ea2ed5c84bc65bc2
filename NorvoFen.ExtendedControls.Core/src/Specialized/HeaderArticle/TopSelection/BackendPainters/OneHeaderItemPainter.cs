/*
 * Draws one header item at a given X, top-aligned. It draws the frame for its state first, then
 * either the thumbnail scaled into the content area or, when there is no thumbnail, the trimmed
 * title or a fallback text. Frame, font and text colour all come from the current skin.
 */
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ExtendedControls.Core.Specialized.HeaderArticle.TopSelection.BackendBase;
using NorvoFen.ExtendedControls.Core.Specialized.HeaderArticle.TopSelection.BackendDimensions;
using NorvoFen.ExtendedControls.Core.Specialized.HeaderArticle.TopSelection.BackendInfos;
using NorvoFen.ExtendedControls.Core.Specialized.HeaderArticle.TopSelection.BackendViewInfos;

namespace NorvoFen.ExtendedControls.Core.Specialized.HeaderArticle.TopSelection.BackendPainters
{
    internal static class OneHeaderItemPainter
    {
        public static void Paint(Graphics graphics, BackendHeaderItemWrapper info, int startX, string emptyText)
        {
            // The item's own State decides how it is drawn, and the top edge is always at y = 0.
            doPaint(graphics, info, new Point(startX, 0), info.State, emptyText);
        }

        private static void doPaint(Graphics graphics, BackendHeaderItemWrapper info, Point location, ItemState state,
            string emptyText)
        {
            var isSelected = state.HasFlag(ItemState.Selected);
            var isHover = state.HasFlag(ItemState.Hover);
            // Selected takes priority over hover, so a selected item under the mouse still gets
            // the selected frame.
            var layoutRahmen = isSelected ? ImageInfos.LayoutRahmenSelektiert : isHover ? ImageInfos.LayoutRahmenHover : ImageInfos.LayoutRahmen;
            // The source rectangle uses the unselected frame's width and height, while the
            // destination uses the chosen frame's own size.
            graphics.DrawImage(layoutRahmen, new Rectangle(location, layoutRahmen.Size), new Rectangle(0, 0, ImageInfos.LayoutRahmenWidth, ImageInfos.LayoutRahmenHeight), GraphicsUnit.Pixel);

            var thumbnailImage = info.UnderlyingInfo.ThumbnailImage;
            if (thumbnailImage != null)
            {
                // The thumbnail is stretched from its full size into the padded content area,
                // whatever its aspect ratio.
                graphics.DrawImage(thumbnailImage, new Rectangle(location.X + ImageInfos.LayoutInhaltPadding.Left, location.Y + ImageInfos.LayoutInhaltPadding.Top, ImageInfos.LayoutInhaltSize.Width, ImageInfos.LayoutInhaltSize.Height), new Rectangle(0,0,thumbnailImage.Width,thumbnailImage.Height), GraphicsUnit.Pixel);
            }
            else
            {
                // A null title becomes empty and is trimmed. A blank result falls back to
                // emptyText. If that is also blank, only the frame is drawn.
                var title = info.UnderlyingInfo.Title ?? string.Empty;
                title = title.Trim();
                if (string.IsNullOrWhiteSpace(title))
                {
                    title = emptyText;
                }

                if (!string.IsNullOrWhiteSpace(title))
                {
                    // The font depends only on selection. The colour depends on both flags, giving
                    // one of four colours.
                    var font = isSelected ? ProducerSkinManager.Instance.CurrentSkin.HeaderTopSelectionAppearanceInfos.FontSelected : ProducerSkinManager.Instance.CurrentSkin.HeaderTopSelectionAppearanceInfos.Font;
                    var color = isSelected
                        ? (isHover
                            ? ProducerSkinManager.Instance.CurrentSkin
                                .HeaderTopSelectionAppearanceInfos.SelectedHoverTextColor
                            : ProducerSkinManager.Instance.CurrentSkin
                                .HeaderTopSelectionAppearanceInfos.SelectedNormalTextColor)
                        : (isHover
                            ? ProducerSkinManager.Instance.CurrentSkin
                                .HeaderTopSelectionAppearanceInfos.UnselectedHoverTextColor
                            : ProducerSkinManager.Instance.CurrentSkin
                                .HeaderTopSelectionAppearanceInfos.UnselectedNormalTextColor);

                    var textRectangle = new Rectangle(location.X + ImageInfos.LayoutInhaltPadding.Left, location.Y + ImageInfos.LayoutInhaltPadding.Top, ImageInfos.LayoutInhaltSize.Width, ImageInfos.LayoutInhaltSize.Height);
                    // The text is a single centred line, cut with an ellipsis when it is too wide.
                    // PreserveGraphicsClipping keeps the clip region already set on the graphics
                    // object.
                    TextRenderer.DrawText(graphics, title, font, textRectangle, color, TextFormatFlags.EndEllipsis | TextFormatFlags.HorizontalCenter | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter | TextFormatFlags.PreserveGraphicsClipping);
                }
            }
        }
    }
}
