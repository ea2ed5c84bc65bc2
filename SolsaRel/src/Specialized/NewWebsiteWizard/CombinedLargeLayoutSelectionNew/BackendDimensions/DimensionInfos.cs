/*
 * Collects the fixed pixel sizes, gaps, font and colors for the two-column layout-selection grid.
 * It mixes compile-time constants with values read once from skin resources during static
 * initialization. Sizes that depend on the frame image, such as the block width, come from
 * ImageInfos, so initializing this class also initializes that one.
 */
using System.Drawing;
using SolsaRel.Skinning;

namespace SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew.BackendDimensions
{
    static class DimensionInfos
    {
        public const int OneLayoutBlockDistanceX = 18;
        public const int OneLayoutBlockDistanceY = 18;
        public const int InnerControlPaddingTop = 50;
        public const int InnerControlPaddingBottom = 18;
        public const int ColumnCount = 2;
        public const int ScrollbarWidth = 17;
        public const int TagDistanceChars = 5;

        public const int TagFilterControlOffsetX = 16;
        public const int TagFilterControlOffsetTopY = 16;
        public const int TagFilterControlOffsetBottomY = 8;
        public const int TagFilterControlWidth = 150;

        const int SearchTextBoxHeight = 18;
        public const int SpinnerTextBoxDistance = 8;
        /// <summary>
        /// Worked example: 16 + 8 + 18 = 42 pixels, and ScrollOffsetTop reuses this sum.
        /// </summary>
        public const int TagFilterControlHeight = TagFilterControlOffsetTopY + SpinnerTextBoxDistance +
                                                   SearchTextBoxHeight;

        public static int ScrollOffsetTop => TagFilterControlHeight;
        public static int ScrollOffsetBottom => 32;

        public static readonly Font Font = SkinHelper.DialogNormalControlBoldFont;
        public static readonly Color TextColor = SkinHelper.TextTabsSmallDimensions.SelectedHoverTextColor;
        public static readonly Color CanvasBackgroundColor = SkinHelper.DialogBackgroundColor;
        public static readonly Color ActiveLinkColor = SkinHelper.DisabledTextColor;
        public static readonly Color DisabledLinkColor = SkinHelper.DialogElementTextColor;
        public static readonly Color LinkColor = SkinHelper.DisabledTextColor;
        public static readonly Color VisitedLinkColor = SkinHelper.DisabledTextColor;

        /// <summary>
        /// Captured once when the class initializes.
        /// </summary>
        public static readonly int FontHeight = Font.Height;
        public static readonly int OneLayoutBlockWidth = ImageInfos.LayoutRahmenWidth;
        /// <summary>
        /// Two blocks side by side plus one 18-pixel gap; the factor 2 is written directly rather
        /// than taken from ColumnCount.
        /// </summary>
        public static readonly int FullControlWidth = 2 * OneLayoutBlockWidth + OneLayoutBlockDistanceX;
        public static readonly int CoreGlobalInnerControlHeight = ImageInfos.LayoutRahmenHeight;
    }
}
