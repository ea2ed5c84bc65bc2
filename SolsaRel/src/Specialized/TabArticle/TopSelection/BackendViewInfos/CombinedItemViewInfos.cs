/*
 * Maps mouse points to item slots and the plus button, and computes item rectangles, all with the
 * same layout: an 8-pixel left margin and items placed at a stride of block width plus a 12-pixel
 * gap. One hit result can name an item and be over the plus button at the same time.
 */
using System;
using System.Linq;
using System.Drawing;
using SolsaRel.Specialized.TabArticle.TopSelection.BackendDimensions;
using SolsaRel.Specialized.TabArticle.TopSelection.BackendInfos;

namespace SolsaRel.Specialized.TabArticle.TopSelection.BackendViewInfos
{
    internal class HitTestResult
    {
        public static readonly HitTestResult Empty = new HitTestResult();

        public BackendTabItemWrapper Layout { get; set; }

        public bool OverPlus { get; set; }
    }

    internal static class HitTestResultExtensions
    {
        public static bool IsOnLayout(this HitTestResult one)
        {
            return one != null && one.Layout != null;
        }

        public static bool IsOnAny(this HitTestResult one)
        {
            return one != null && one.Layout != null;
        }
    }

    internal static class OneCombinedItemViewInfo
    {
        public static HitTestResult HitTest(Point location, BackendTabItemWrapper[] infos, Size clientSize)
        {
            var result = new HitTestResult();
            var initialLocation = location;

            // Shifts past the left margin, then divides by the stride; e.g. with a block width of
            // 100 the stride is 112, so X = 130 becomes 122, index 1, remainder 10, hitting item
            // 1, while X = 225 gives remainder 105 and lands in the gap.
            location.X -= 8;
            var tot = DimensionInfos.OneLayoutBlockWidth + 12;
            var layoutIndex = location.X / tot;

            if (location.X >= 0 && layoutIndex < infos.Length
                && (location.X % tot) < DimensionInfos.OneLayoutBlockWidth
                && location.Y >= 0
                && location.Y <= ImageInfos.LayoutRahmenHeight)
            {
                result.Layout = infos[layoutIndex];
            }

            // The plus button sits 8 pixels from the right edge, centred vertically, and is tested
            // against the unshifted point.
            var plusRect = new Rectangle(
                clientSize.Width - 8 - ImageInfos.PlusWidth,
                (clientSize.Height - ImageInfos.PlusHeight) / 2,
                ImageInfos.PlusWidth,
                ImageInfos.PlusHeight);
            result.OverPlus = plusRect.Contains(initialLocation);
            return result;
        }

        public static Rectangle GetHitItemRect(BackendTabItemWrapper info)
        {
            // Item index times the stride plus the left margin gives the left edge; e.g. index 2
            // with block width 100 starts at 8 + 2 * 112 = 232.
            return new Rectangle(8 + info.Index * (DimensionInfos.OneLayoutBlockWidth + 12), 0, DimensionInfos.OneLayoutBlockWidth, DimensionInfos.OneLayoutBlockHeight);
        }
    }



    internal static class OneTabItemViewInfo
    {
        public static Rectangle CalcDrawRectangle(BackendTabItemWrapper layout)
        {
            if (layout == null)
                return Rectangle.Empty;
            var totalLeft = 8 + layout.Index * (ImageInfos.LayoutRahmenWidth + 12);
            var totalTop = 0;
            return new Rectangle(totalLeft, totalTop, ImageInfos.LayoutRahmenWidth, ImageInfos.LayoutRahmenHeight);
        }
    }
}
