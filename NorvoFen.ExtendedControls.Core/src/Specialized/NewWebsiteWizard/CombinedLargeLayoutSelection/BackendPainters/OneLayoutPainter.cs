/*
 * Paints one layout block and then its variants. The layout block is a caption band of font height
 * plus 8, followed by a frame image chosen from the selected and hover flags, then the preview
 * image and the overlay scaled into the content area. Variants are then drawn in a row below the
 * frame, and each one takes its horizontal offset from HitTestHelper by position.
 */
using System.Drawing;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendBase;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendDimensions;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendInfos;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendViewInfos;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendPainters;

/// <summary>
/// Paints the layout.
/// </summary>
internal static class OneLayoutPainter
{
    public static void Paint(Graphics graphics, Rectangle clipRectangle, BackendLayoutWrapper info, int startX)
    {
        // The layout block always starts at the top edge, and startX places it horizontally.
        doPaint(graphics, info, new Point(startX, 0), info.State);

        var index = 0;

        foreach (var variantWrapper in info.Variants)
        {
            // The y value is the caption band plus the frame height plus 12, the gap that
            // DimensionInfos.DistanceLayoutToVariantsY also holds. The running index picks the
            // horizontal slot, so variants are laid out in enumeration order.
            SingleVariantPainter.Paint(graphics, variantWrapper, new Point(startX + HitTestHelper.GetVariantStartX(index), ProducerSkinManager.Instance.CurrentSkin.NewWebsiteWizardAppearanceInfos.FontHeight + 8 + ImageInfos.LayoutRahmen.Height + 12), variantWrapper.State);
            ++index;
        }
    }

    private static void doPaint(Graphics graphics, BackendLayoutWrapper info, Point location, ItemState state)
    {
        // Selected switches the caption to the bold font, and the two flags together pick one of
        // four frame images.
        var isSelected = state.HasFlag(ItemState.Selected);
        var isHover = state.HasFlag(ItemState.Hover);

        // A null or whitespace caption draws nothing, but the band is still reserved below.
        if (!string.IsNullOrWhiteSpace(info.UnderlyingInfo.Text))
        {
            using var brush = new SolidBrush(ProducerSkinManager.Instance.CurrentSkin.NewWebsiteWizardAppearanceInfos.TextColor);

            // The caption box is as wide as the frame, so long text is cut to one line with an
            // ellipsis instead of wrapping.
            var textRect = new Rectangle(location.X, location.Y, ImageInfos.LayoutRahmenWidth, ProducerSkinManager.Instance.CurrentSkin.NewWebsiteWizardAppearanceInfos.FontHeight + 8);

            using var format = new StringFormat(StringFormatFlags.NoWrap)
            {
                Alignment = StringAlignment.Center,
                Trimming = StringTrimming.EllipsisCharacter
            };

            graphics.DrawString(info.UnderlyingInfo.Text, isSelected ? ProducerSkinManager.Instance.CurrentSkin.NewWebsiteWizardAppearanceInfos.FontBold : ProducerSkinManager.Instance.CurrentSkin.NewWebsiteWizardAppearanceInfos.Font, brush, textRect, format);
        }

        // The offset is applied even when no caption was drawn, so the frame always sits at the
        // same height and hit areas stay aligned.
        location.Y += ProducerSkinManager.Instance.CurrentSkin.NewWebsiteWizardAppearanceInfos.FontHeight + 8;

        var bg = isSelected
                 ? isHover
                   ? ImageInfos.LayoutRahmenSelektiertHover
                   : ImageInfos.LayoutRahmenSelektiert
                 : isHover
                   ? ImageInfos.LayoutRahmenHover
                   : ImageInfos.LayoutRahmen;

        // The destination uses the chosen image's own size, while the source rectangle is fixed to
        // the plain frame dimensions.
        graphics.DrawImage(
            bg,
            new Rectangle(location, bg.Size),
            new Rectangle(0, 0, ImageInfos.LayoutRahmenWidth, ImageInfos.LayoutRahmenHeight),
            GraphicsUnit.Pixel);

        // The preview is stretched into the padded content area whatever its own pixel size is.
        var image = info.GetImage();

        if (image != null)
        {
            graphics.DrawImage(
                image,
                new Rectangle(
                    location.X + ImageInfos.LayoutInhaltPadding.Left,
                    location.Y + ImageInfos.LayoutInhaltPadding.Top,
                    ImageInfos.LayoutInhaltSize.Width,
                    ImageInfos.LayoutInhaltSize.Height),
                new Rectangle(0, 0, image.Width, image.Height),
                GraphicsUnit.Pixel);
        }

        // ...and the overlay image, if any
        var overlayImage = info.UnderlyingInfo.OverlayImage;

        // The overlay is drawn last, over the preview, and is stretched to the same content
        // rectangle.
        if (overlayImage != null)
        {
            graphics.DrawImage(
                overlayImage,
                new Rectangle(
                    location.X + ImageInfos.LayoutInhaltPadding.Left,
                    location.Y + ImageInfos.LayoutInhaltPadding.Top,
                    ImageInfos.LayoutInhaltSize.Width,
                    ImageInfos.LayoutInhaltSize.Height),
                new Rectangle(0, 0, overlayImage.Width, overlayImage.Height),
                GraphicsUnit.Pixel);
        }
    }
}
