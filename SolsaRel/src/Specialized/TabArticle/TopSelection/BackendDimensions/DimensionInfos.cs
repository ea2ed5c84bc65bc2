/*
 * Pixel measurements for laying out the tab strip, with the item block size taken from the
 * unselected frame image.
 */
using System.Drawing;

namespace SolsaRel.Specialized.TabArticle.TopSelection.BackendDimensions
{
    internal static class DimensionInfos
    {
        public const int OneLayoutBlockDistanceX = 12;
        public static readonly int OneLayoutBlockWidth = ImageInfos.LayoutRahmenWidth;
        public static readonly int OneLayoutBlockHeight = ImageInfos.LayoutRahmenHeight;
        public const int DragDelta = 10;

        public const int DragIndicatorWidth = 3;
        public static readonly Color DragIndicatorColor = Color.GreenYellow;

        private const int PaddingTopInOuterControl = 15;
        private const int PaddingBottomInOuterControl = 15;
        public const int InnerControlPaddingTop = 0;
        public const int InnerControlPaddingLeft = 8;
        public const int InnerControlPaddingRight = 0;
        public const int InnerControlRealPaddingRight = InnerControlPaddingLeft;
        public const int DistanceXLastItemToPlus = 7;

        /// <summary>
        /// Static fields initialize in textual order, so OneLayoutBlockHeight must stay above the
        /// lines that read it, or they would see 0.
        /// </summary>
        public static readonly int CoreGlobalInnerControlHeight = OneLayoutBlockHeight;
        public const int ScrollbarHeight = 17;
        /// <summary>
        /// Adds 15 + 15 padding and the 17-pixel scrollbar to the frame height, so the total is
        /// frame height + 47.
        /// </summary>
        public static readonly int OuterControlTotalHeight = PaddingTopInOuterControl + CoreGlobalInnerControlHeight + PaddingBottomInOuterControl
                                                                 + ScrollbarHeight;
    }
}
