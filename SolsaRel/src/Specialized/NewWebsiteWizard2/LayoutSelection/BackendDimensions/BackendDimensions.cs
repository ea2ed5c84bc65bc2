/*
 * Supplies the fixed appearance and geometry values for the layout selection grid as static
 * fields. Colors and fonts are read once from the skin helper. Pixel spacing is held in constants.
 * Block and frame sizes come from the size of the browser frame image in the wizard resources.
 * Because the block width and height read from ImageInfos, the first use of DimensionInfos also
 * loads that image's size.
 */
using System.Drawing;
using System.Windows.Forms;
using SolsaRel.Skinning;

namespace SolsaRel.Specialized.NewWebsiteWizard2.LayoutSelection.BackendDimensions
{
    static class AppearanceInfos
    {
        /// <summary>
        /// Values are copied from the skin helper when the class is first used, so later skin
        /// changes do not reach these fields.
        /// </summary>
        public static readonly Color BackgroundColor = SkinHelper.DialogBackgroundColor;
        public static readonly Color TitleColor = SkinHelper.NewLayoutTitleColor;
        public static readonly Color ButtonTextColor = SkinHelper.NewLayoutButtonTextColor;

        public static readonly Color ButtonSelectColorNormal = SkinHelper.NewLayoutButtonSelectColorNormal;
        public static readonly Color ButtonSelectColorHover = SkinHelper.NewLayoutButtonSelectColorHover;
        public static readonly Color ButtonSelectColorPressed = SkinHelper.NewLayoutButtonSelectColorPressed;
        public static readonly Color ButtonPreviewColorNormal = SkinHelper.NewLayoutButtonPreviewColorNormal;
        public static readonly Color ButtonPreviewColorHover = SkinHelper.NewLayoutButtonPreviewColorHover;
        public static readonly Color ButtonPreviewColorPressed = SkinHelper.NewLayoutButtonPreviewColorPressed;

        public static readonly Font TitleFont = SkinHelper.NewLayoutTitleFont;
        public static readonly Font ButtonFont = SkinHelper.NewLayoutButtonFont;
    }

    static class DimensionInfos
    {
        /// <summary>
        /// Vertical space reserved above the grid for the title text.
        /// </summary>
        public const int LayoutTitleOffsetY = 80;  // Hoehe Schriftzug oben

        public const int ButtonHeight = 28;

        public const int ButtonInnerPaddingLeftAndRight = 12;
        public const int ButtonInnerPaddingTop = 4;
        public const int ButtonDistanceX = 6;   // abstand zwischen Vorschau- und Auswahl-Button
        public const int ButtonInnerDistanceImageToTextX = 6;
        /// <summary>
        /// Y position of both buttons inside a layout block, measured from the block's top edge.
        /// </summary>
        public const int ButtonInnerOffsetY = 124;  // abstand zur oberen Unterkante

        public const int OneLayoutBlockDistanceX = 18;    // abstand eines Layout-Blockes zum nebenliegenden
        public const int OneLayoutBlockDistanceY = 18;    // abstand eines Layout-Blockes zum unterliegenden

        public const int InnerControlPaddingTop = 11;

        /// <summary>
        /// Each grid cell is exactly as large as the frame image, so cell size and image size
        /// cannot drift apart.
        /// </summary>
        public static readonly int OneLayoutBlockWidth = ImageInfos.LayoutRahmenWidth;
        public static readonly int OneLayoutBlockHeight = ImageInfos.LayoutRahmenHeight;

        public const int InnerControlPaddingLeft = 0;

        public const int InnerControlPaddingBottom = 18;
        public const int ScrollbarWidth = 17; // add also this to the outer dialog size because of the overlapping scrollbar
        /// <summary>
        /// The inner control is the same size as one frame image; button centering in
        /// BackendLayoutWrapper uses this width.
        /// </summary>
        public static readonly int CoreGlobalInnerControlWidth = ImageInfos.LayoutRahmenWidth;
        public static readonly int CoreGlobalInnerControlHeight = ImageInfos.LayoutRahmenHeight;
    }

    static class ImageInfos
    {
        public static  Point BadgeRightUpperOffset = new Point(1, 1);
        public static  Point SelectionLeftUpperOffset = new Point(5, 5);
        public const int LayoutHitTestInhaltPaddingTopSubtract = 18;
        /// <summary>
        /// This field must stay above LayoutInhaltSize, because static fields initialize in text
        /// order and a later position would leave it as zero padding in that calculation.
        /// </summary>
        public static readonly Padding LayoutInhaltPadding = new Padding(5, 25, 5, 7);
        public static readonly Padding GenericButtonCutMargins = new Padding(5);

        /// <summary>
        /// The content area is the frame image minus the padding: Horizontal 5+5=10 and Vertical
        /// 25+7=32, so a 300x200 frame gives 290x168.
        /// </summary>
        public static readonly Size LayoutInhaltSize = new Size(NewWebsiteWizard2ResourcesHolder.Browser.Width - LayoutInhaltPadding.Horizontal,
                                                                NewWebsiteWizard2ResourcesHolder.Browser.Height - LayoutInhaltPadding.Vertical);

        public static readonly int LayoutRahmenWidth = NewWebsiteWizard2ResourcesHolder.Browser.Width;
        public static readonly int LayoutRahmenHeight = NewWebsiteWizard2ResourcesHolder.Browser.Height;
    }
}
