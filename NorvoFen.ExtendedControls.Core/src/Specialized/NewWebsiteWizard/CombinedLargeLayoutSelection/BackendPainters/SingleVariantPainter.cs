/*
 * Draws one variant tile. It picks the frame image from the Selected and Hover flags, draws it at
 * the given location, then fills the padded inner rectangle with the variant's colour. A
 * checkerboard texture goes under the fill when the colour is not fully opaque.
 */
using System.Drawing;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendDimensions;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendInfos;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendViewInfos;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendPainters;

/// <summary>
/// Paints one BackendVariantWrapper.
/// </summary>
internal static class SingleVariantPainter
{
    public static void Paint(Graphics graphics, BackendVariantWrapper variantInfo, Point location, ItemState state)
    {
        // The brush uses the colour after makeColor, so Transparent or Empty paints white.
        using var rectBrush = new SolidBrush(makeColor(variantInfo.UnderlyingInfo.Color));

        var isSelected = state.HasFlag(ItemState.Selected);
        var isHover = state.HasFlag(ItemState.Hover);

        // The four flag combinations map one-to-one onto the four variant frame images.
        var bg = isSelected
                 ? isHover
                   ? ImageInfos.VariantenRahmenSelektiertHover
                   : ImageInfos.VariantenRahmenSelektiert
                 : isHover
                   ? ImageInfos.VariantenRahmenHover
                   : ImageInfos.VariantenRahmen;

        var padding = ImageInfos.VariantenInhaltPadding;

        // First the frame image...
        graphics.DrawImage(
            bg,
            new Rectangle(location, bg.Size),
            new Rectangle(0, 0, ImageInfos.VariantenRahmenWidth, ImageInfos.VariantenRahmenHeight),
            GraphicsUnit.Pixel);

        // Example: with a 40 by 30 frame and 5-pixel padding, the fill covers location plus (5,5)
        // at 30 by 20.
        var rect = new Rectangle(
            location.X + padding.Left,
            location.Y + padding.Top,
            ImageInfos.VariantenRahmenWidth - padding.Horizontal,
            ImageInfos.VariantenRahmenHeight - padding.Vertical);

        // The alpha is tested on the original colour, so Transparent (alpha 0) still draws the
        // checkerboard, which the white fill then covers.
        if (variantInfo.UnderlyingInfo.Color.A < 255)
        {
            using var checkerBrush = new TextureBrush(ProducerSkinManager.Instance.CurrentSkin.ExternalResources.SkinningResourcesHolder!.CheckerboardSkinned!);

            // The texture origin is moved by the padding only, not by location, so the pattern is
            // anchored in graphics coordinates.
            checkerBrush.TranslateTransform(padding.Left, padding.Top);

            // The checkerboard must be painted before the colour fill so that a partly transparent
            // colour blends over it.
            graphics.FillRectangle(checkerBrush, rect);
        }

        // ...then the fill
        graphics.FillRectangle(rectBrush, rect);
    }

    /// <summary>
    /// Replaces Transparent and Empty with white, and returns every other colour unchanged.
    /// </summary>
    private static Color makeColor(Color color)
    {
        if (color == Color.Transparent || color == Color.Empty)
        {
            color = Color.White;
        }

        return color;
    }
}
