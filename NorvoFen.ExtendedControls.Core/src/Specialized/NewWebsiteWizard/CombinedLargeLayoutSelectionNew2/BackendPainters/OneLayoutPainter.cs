/*
 * Draws one layout card of the two-column list at a given point, in layers. The layers are the
 * badge, the preview image, the frame, a caption on hover, a status dot and a line down toward the
 * next card. The item's column picks the left or right frame, padding and offsets, and its
 * Selected and Hover flags pick among the frame and dot images. Images, colours and fonts come
 * from the current skin, and offsets from DimensionInfos and ImageInfos.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MoreLinq;
using ZetaLongPaths;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew2.BackendDimensions;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew2.BackendInfos;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew2.BackendViewInfos;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders;

// ReSharper disable StringLiteralTypo

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew2.BackendPainters
{
    internal static class OneLayoutPainter
    {
        #region Public

        /// <summary>
        /// The clip rectangle is not used. The card is drawn whole, and its own State decides its
        /// look.
        /// </summary>
        public static void Paint(Graphics graphics, Rectangle clipRectangle, BackendLayoutWrapper info, Point start, int index, BackendLayoutWrapper nextInfo)
        {
            doPaint(graphics, info, start, info.State, index, nextInfo);
        }

        #endregion Public
        #region Private

        private static void doPaint(Graphics graphics, BackendLayoutWrapper info, Point location, ItemState state, int index, BackendLayoutWrapper nextInfo)
        {
            var selected = state.HasFlag(ItemState.Selected);
            var hover = state.HasFlag(ItemState.Hover);

            // Index modulo the column count gives the column. With two columns, even indexes are
            // left cards and odd ones are right cards.
            var isLeft = index%DimensionInfos.ColumnCount == 0;

            var inhaltPadding = isLeft
                                    ? ImageInfos.LayoutInhaltPaddingColumn1
                                    : ImageInfos.LayoutInhaltPaddingColumn2;

            var frameForHover = isLeft
                                    ? ProducerSkinManager.Instance.CurrentSkin.ExternalResources.LayoutSelectionNew2ResourcesHolder.FrameNormalHoverLeft
                                    : ProducerSkinManager.Instance.CurrentSkin.ExternalResources.LayoutSelectionNew2ResourcesHolder.FrameNormalHoverRight;

            var frameForHoverSelected = isLeft
                                            ? ProducerSkinManager.Instance.CurrentSkin.ExternalResources.LayoutSelectionNew2ResourcesHolder.FrameSelectedHoverLeft
                                            : ProducerSkinManager.Instance.CurrentSkin.ExternalResources.LayoutSelectionNew2ResourcesHolder.FrameSelectedHoverRight;

            var frameNormal = isLeft
                                  ? ProducerSkinManager.Instance.CurrentSkin.ExternalResources.LayoutSelectionNew2ResourcesHolder.FrameNormalLeft
                                  : ProducerSkinManager.Instance.CurrentSkin.ExternalResources.LayoutSelectionNew2ResourcesHolder.FrameNormalRight;

            var frameSelected = isLeft
                                    ? ProducerSkinManager.Instance.CurrentSkin.ExternalResources.LayoutSelectionNew2ResourcesHolder.FrameSelectedLeft
                                    : ProducerSkinManager.Instance.CurrentSkin.ExternalResources.LayoutSelectionNew2ResourcesHolder.FrameSelectedRight;

            // The badge is drawn at its own size, 1 pixel in from a left card's edge and at
            // BadgeRightOffsetX on a right card.
            var badgeImage = info.GetBadgeImage();

            if (badgeImage != null)
            {
                graphics.DrawImage(badgeImage, new Rectangle(location.X + (isLeft ? 1 : DimensionInfos.BadgeRightOffsetX), location.Y + DimensionInfos.BadgeOffsetY, badgeImage.Width, badgeImage.Height), new Rectangle(0, 0, badgeImage.Width, badgeImage.Height), GraphicsUnit.Pixel);
            }

            var image = info.GetImage();

            if (image != null)
            {
                // The preview is scaled from its full size into the fixed LayoutInhaltSize box at
                // the column's padding.
                graphics.DrawImage(image, new Rectangle(location.X + inhaltPadding.Left, location.Y + inhaltPadding.Top, ImageInfos.LayoutInhaltSize.Width, ImageInfos.LayoutInhaltSize.Height), new Rectangle(0, 0, image.Width, image.Height), GraphicsUnit.Pixel);
            }

            // Four frames cover the combinations of selected and hover.
            var imageName = selected
                                ? (hover ? frameForHoverSelected : frameSelected)
                                : (hover ? frameForHover : frameNormal);

            // Drawing the frame after the preview lets it cover the preview's edges. The source
            // area is fixed at LayoutRahmenWidth by LayoutRahmenHeight, while the target uses the
            // frame image's own size.
            graphics.DrawImage(imageName, new Rectangle(location, imageName.Size), new Rectangle(0, 0, ImageInfos.LayoutRahmenWidth, ImageInfos.LayoutRahmenHeight), GraphicsUnit.Pixel);

            // On hover the layout's Text is written centred over the preview on one line, cut with
            // an ellipsis when too long.
            if (hover)
            {
                var imageRect = new Rectangle(location.X + inhaltPadding.Left,
                                              location.Y + inhaltPadding.Top,
                                              ImageInfos.LayoutInhaltSize.Width,
                                              ImageInfos.LayoutInhaltSize.Height);

                using var mytextSf = new StringFormat(StringFormatFlags.NoWrap)
                {
                    Alignment = StringAlignment.Center,
                    LineAlignment = StringAlignment.Center,
                    Trimming = StringTrimming.EllipsisCharacter
                };

                using (var myBrush = new SolidBrush(ProducerSkinManager.Instance.CurrentSkin.LargeLayoutSelectionNew2AppearanceInfos.TextColor))
                {
                    graphics.DrawString(info.UnderlyingInfo.Text, ProducerSkinManager.Instance.CurrentSkin.LargeLayoutSelectionNew2AppearanceInfos.Font, myBrush, imageRect, mytextSf);
                }
            }

            var dotImage = selected
                               ? ProducerSkinManager.Instance.CurrentSkin.ExternalResources.LayoutSelectionNew2ResourcesHolder.DotSelected
                               : ProducerSkinManager.Instance.CurrentSkin.ExternalResources.LayoutSelectionNew2ResourcesHolder.DotUnselected;

            var dotOffsetX = selected
                                 ? (isLeft ? DimensionInfos.SelectedDotLeftOffsetX : DimensionInfos.SelectedDotRightOffsetX)
                                 : (isLeft ? DimensionInfos.UnselectedDotLeftOffsetX : DimensionInfos.UnselectedDotRightOffsetX);

            var dotOffsetY = selected ? DimensionInfos.SelectedDotOffsetY : DimensionInfos.UnselectedDotOffsetY;

            var dotRect = new Rectangle(location.X + dotOffsetX, location.Y + dotOffsetY, dotImage.Width, dotImage.Height);

            graphics.DrawImage(dotImage, dotRect, new Rectangle(0, 0, dotImage.Width, dotImage.Height), GraphicsUnit.Pixel);

            #region Draw lines

            // The last card gets no line. The line is 2 pixels wide and centred under the dot: a
            // 10 pixel dot at x 100 gives x 104, covering pixels 104 and 105. It uses the longer
            // length when this card or the next is selected.
            if (nextInfo != null)
            {
                var nextSelected = nextInfo.State.HasFlag(ItemState.Selected);

                var lineLength = selected || nextSelected ? DimensionInfos.LineLengthSelectedUnselected : DimensionInfos.LineLengthUnselectedUnselected;

                var lineRectX = dotRect.Left + dotImage.Width / 2 - 1;
                var circaLineRectY = dotRect.Bottom + DimensionInfos.LineDotDistance;

                var lineRect = new Rectangle(lineRectX, circaLineRectY, 2, lineLength);

                using (var lineBrush = new SolidBrush(ProducerSkinManager.Instance.CurrentSkin.LargeLayoutSelectionNew2AppearanceInfos.LineColor))
                {
                    graphics.FillRectangle(lineBrush, lineRect);
                }
            }

            #endregion Draw lines
        }

        #endregion Private
    }
}
