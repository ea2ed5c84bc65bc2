/*
 * Holds the pixel constants and derived sizes for the combined layout-selection widget. The
 * computed heights read the current skin's font height and the frame image sizes from ImageInfos
 * on every access, so they follow a skin change. OneLayoutBlockWidth is read once, when the type
 * is first used.
 */
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendDimensions;

/// <summary>
/// Dimensions for this widget.
/// </summary>
internal static class DimensionInfos
{
    public const int DistanceTextToLayoutY = 8;
    public const int OneLayoutBlockDistanceX = 22;
    private const int PaddingBottomInOuterControl = 22;
    private const int PaddingTopInOuterControl = 8;
    public const int DistanceLayoutToVariantsY = 12;
    public const int InnerControlPaddingTop = 0;
    public const int InnerControlPaddingLeft = 0;
    public const int InnerControlPaddingRight = 0;
    public const int InnerControlRealPaddingRight = 0;
    public const int ScrollbarHeight = 17;
    public const int VariantsStartOffsetX = 0;

    public const int OneVariantItemDistanceX = 1;

    /// <summary>
    /// The first term, font height plus 8, is the same text band that OneLayoutPainter draws above
    /// the frame. It is followed by the frame, the 12-pixel gap and the variant frame.
    /// </summary>
    public static int CoreGlobalInnerControlHeight => ProducerSkinManager.Instance.CurrentSkin.NewWebsiteWizardAppearanceInfos.FontHeight + 8 + ImageInfos.LayoutRahmenHeight + DistanceLayoutToVariantsY  + ImageInfos.VariantenRahmenHeight;

    public static readonly int OneLayoutBlockWidth = ImageInfos.LayoutRahmenWidth;

    /// <summary>
    /// This adds 8 above, 22 below and a fixed 34, so the result is always 64 pixels more than
    /// CoreGlobalInnerControlHeight.
    /// </summary>
    public static int OuterControlTotalHeight => (PaddingTopInOuterControl + CoreGlobalInnerControlHeight + PaddingBottomInOuterControl) + 34;
}
