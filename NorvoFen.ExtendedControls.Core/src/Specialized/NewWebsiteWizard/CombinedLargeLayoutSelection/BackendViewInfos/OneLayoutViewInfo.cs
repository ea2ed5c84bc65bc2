/*
 * Computes where a layout tile is drawn from its index alone. Layout columns are spaced at the
 * frame width plus 22 pixels.
 */
using System.Drawing;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendInfos;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendDimensions;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendViewInfos;

/// <summary>
/// Returns the current drawn rectangle from a layout wrapper
/// </summary>
internal static class OneLayoutViewInfo
{
    public static Rectangle CalcDrawRectangle(BackendLayoutWrapper layout)
    {
        if (layout == null)
        {
            return Rectangle.Empty;
        }

        // Example: with a frame width of 200 and Index 2, xOffset is 2 × 222 = 444.
        var xOffset = (layout.Index)
               * (ImageInfos.LayoutRahmenWidth + 22);

        var yOffset = 0;

        // The height includes the header text (font height plus 8) above the frame, the same
        // offset HitTest uses before the layout frame starts.
        return new Rectangle(
            xOffset,
            yOffset,
            ImageInfos.LayoutRahmenWidth,
            ImageInfos.LayoutRahmenHeight + ProducerSkinManager.Instance.CurrentSkin.NewWebsiteWizardAppearanceInfos.FontHeight + 8);
    }
}
