/*
 * Fixed layout numbers for the top selection strip, plus the font and colour set used to draw item
 * titles. The block size is the unselected frame image's size. The outer height stacks paddings,
 * the inner height and the scrollbar height.
 */
using System.Drawing;

namespace NorvoFen.ExtendedControls.Core.Specialized.HeaderArticle.TopSelection.BackendDimensions
{
    internal static class DimensionInfos
    {
        /// <summary>
        /// These static readonly fields read the skin's frame size once, when the class is first
        /// initialised, so a later skin change does not update them.
        /// </summary>
        public static readonly int OneLayoutBlockWidth = ImageInfos.LayoutRahmenWidth;
        public static readonly int OneLayoutBlockHeight = ImageInfos.LayoutRahmenHeight;

        public const int OneLayoutBlockDistanceX = 1;
        public const int DragDelta = 10;
        public const int DragIndicatorWidth = 3;
        public static readonly Color DragIndicatorColor = Color.GreenYellow;

        private const int PaddingTopInOuterControl = 6;
        private const int PaddingBottomInOuterControl = 6;
        public static readonly int CoreGlobalInnerControlHeight = ImageInfos.LayoutRahmenHeight;
        /// <summary>
        /// Stacks top padding, inner height, bottom padding and scrollbar: with a frame 60 high
        /// this gives 6 + 60 + 6 + 17 = 89. ScrollbarHeight is a const, so it is already set
        /// although it is declared further down.
        /// </summary>
        public static readonly int OuterControlTotalHeight =
            PaddingTopInOuterControl + CoreGlobalInnerControlHeight + PaddingBottomInOuterControl + ScrollbarHeight;

        public const int InnerControlPaddingTop = 0;
        public const int InnerControlPaddingLeft = 8;
        public const int InnerControlPaddingRight = 0;
        public const int InnerControlRealPaddingRight = 8;
        public const int DistanceXLastItemToPlus = 7;
        public const int ScrollbarHeight = 17;
    }

    public sealed class MyHeaderTopSelectionAppearanceInfos
    {
        public Font Font { get; set; }
        public Font FontSelected { get; set; }
        public Color SelectedNormalTextColor { get; set; }
        public Color SelectedHoverTextColor { get; set; }
        public Color UnselectedNormalTextColor { get; set; }
        public Color UnselectedHoverTextColor { get; set; }
    }
}
