using System.Drawing;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendInfos;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendDimensions;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendViewInfos;

/// <summary>
/// Returns the hit test result from a given point.
/// </summary>
internal static class OneCombinedItemViewInfo
{
    public static HitTestResult HitTest(Point location, BackendLayoutWrapper[] infos)
    {
        var retval = new HitTestResult();

        location.X = location.X;

        var totalWidth = DimensionInfos.OneLayoutBlockWidth + 22;

        var layoutIndex = location.X / totalWidth;

        if (layoutIndex >= 0 && layoutIndex < infos.Length)
        {
            var xForLayout = location.X % totalWidth;

            if (xForLayout < DimensionInfos.OneLayoutBlockWidth)
            {
                // On layout
                var yOffsetForLayout = ProducerSkinManager.Instance.CurrentSkin.NewWebsiteWizardAppearanceInfos.FontHeight + 8;

                if (location.Y >= yOffsetForLayout
                    && location.Y <= yOffsetForLayout + ImageInfos.LayoutRahmenHeight)
                {
                    // on layout, but not the funny text
                    retval.Layout = infos[layoutIndex];
                }
                else
                {
                    // ok, below or above the layout - hm, maybe we are on the layout-variants then?
                    var yOffsetForVariants = yOffsetForLayout + ImageInfos.LayoutRahmenHeight + 12;

                    if (location.Y >= yOffsetForVariants
                        && location.Y <= yOffsetForVariants + ImageInfos.VariantenRahmenHeight)
                    {
                        // we are within the available "height" for looking for variants-hit test
                        var layout = infos[layoutIndex];
                        var innerTestResult = doVariantHitTest(xForLayout, layout.Variants);

                        if (innerTestResult != null)
                        {
                            // we have a variant here - so eliminate the possible layout determination...
                            retval.Layout = null;
                            retval.Variant = innerTestResult;
                        }
                    }
                }
            }
        }

        return retval;
    }

    private static BackendVariantWrapper? doVariantHitTest(int posX, BackendVariantWrapper[] variants)
    {
        var totalWidth = ImageInfos.VariantenRahmenWidth + 1; // one pixel between variants
        var variantIndex = posX / totalWidth;

        if (variantIndex >= 0 && variantIndex < variants.Length)
        {
            var xForVariant = posX % totalWidth;

            if (xForVariant < (ImageInfos.VariantenRahmenWidth))
            {
                return variants[variantIndex];
            }
        }

        return null;
    }
}
