/*
 * Computes where a variant tile is drawn. It adds the parent layout's column offset to the
 * variant's offset within the row below the layout frame.
 */
using System.Drawing;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendInfos;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendDimensions;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendViewInfos;

/// <summary>
/// Returns the current drawn rectangle from a variant wrapper
/// </summary>
internal static class SingleVariantViewInfo
{
    public static Rectangle CalcDrawRectangle(BackendVariantWrapper? variant)
    {
        if (variant == null)
        {
            return Rectangle.Empty;
        }

        // This uses the same column pitch as OneLayoutViewInfo, so each variant row lines up under
        // its layout.
        var xLayoutOffset = (variant.Parent.Index)
                              * (ImageInfos.LayoutRahmenWidth + 22);

        // The header text takes font height plus 8, then comes the layout frame, then a 12-pixel
        // gap. Example: font height 15 and frame height 150 give 185.
        var yLayoutOffset = ProducerSkinManager.Instance.CurrentSkin.NewWebsiteWizardAppearanceInfos.FontHeight
                              + 8
                              + ImageInfos.LayoutRahmenHeight
                              + 12;

        // Example: with a variant width of 40 and Index 3, the offset is 3 × 41 = 123.
        var xVariantOffset = (variant.Index)
                             * (ImageInfos.VariantenRahmenWidth + 1); // 1 pixel between variants

        var yVariantOffset = 0;

        // The rectangle covers the whole variant frame, padding included.
        return new Rectangle(
            xLayoutOffset + xVariantOffset,
            yLayoutOffset + yVariantOffset,
            ImageInfos.VariantenRahmenWidth,
            ImageInfos.VariantenRahmenHeight);
    }
}
