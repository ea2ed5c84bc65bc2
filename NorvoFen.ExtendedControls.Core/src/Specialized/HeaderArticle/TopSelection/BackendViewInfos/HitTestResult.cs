/*
 * Describes where a point lies in the header row, namely which item and whether over the plus
 * button, and computes item rectangles from an item's Index. The item geometry repeats
 * HitTestHelper: an 8 pixel left margin and a stride of OneLayoutBlockWidth + 1.
 */
using System.Drawing;
using NorvoFen.ExtendedControls.Core.Specialized.HeaderArticle.TopSelection.BackendDimensions;
using NorvoFen.ExtendedControls.Core.Specialized.HeaderArticle.TopSelection.BackendInfos;

namespace NorvoFen.ExtendedControls.Core.Specialized.HeaderArticle.TopSelection.BackendViewInfos
{
    /// <summary>
    /// Klasse zur "laxen" Kopplung zwischen Hot Tracking bzgl. des Plus-Buttons
    /// und der des Renderns
    /// </summary>
    internal class HitTestResult
    {
        /// <summary>
        /// Null when the point lies in the left margin, in a gap between items, below the item row
        /// or past the last item.
        /// </summary>
        public BackendHeaderItemWrapper? Layout { get; set; }

        public bool OverPlus { get; set; }

        public static readonly HitTestResult Empty = new HitTestResult();
    }

    internal static class HitTestResultExtensions
    {
        /// <summary>
        /// True when the result names an item; a null result counts as not on an item.
        /// </summary>
        public static bool IsOnLayout(this HitTestResult? one) => one?.Layout != null;

        public static bool IsOnAny(this HitTestResult? one) => one?.Layout != null;
    }

    internal static class OneCombinedItemViewInfo
    {
        /// <summary>
        /// Gap pixels belong to no item: with a block width of 100, x = 208 gives 200 / 101 = 1
        /// with remainder 99, so item 1 is hit, while x = 209 leaves remainder 100 and hits
        /// nothing.
        /// </summary>
        public static HitTestResult HitTest(Point location, BackendHeaderItemWrapper[] infos, Size clientSize)
        {
            var value = new HitTestResult();
            var locLayout = location;
            location.X -= 8;
            var oneLayoutTotalWith = DimensionInfos.OneLayoutBlockWidth + 1;
            var iOneBased = location.X / oneLayoutTotalWith;
            // The X >= 0 test is needed because integer division truncates toward zero, so a point
            // a few pixels left of the margin would otherwise give index 0.
            if (location.X >= 0 && iOneBased < infos.Length && location.X % oneLayoutTotalWith < DimensionInfos.OneLayoutBlockWidth && location.Y >= 0 && location.Y < ImageInfos.LayoutRahmenHeight)
            {
                value.Layout = infos[iOneBased];
            }

            var rcPlus = new Rectangle(clientSize.Width - 8 - ImageInfos.PlusWidth, (clientSize.Height - ImageInfos.PlusHeight) / 2, ImageInfos.PlusWidth, ImageInfos.PlusHeight);
            // The plus test uses the original point, before the 8 pixel margin was subtracted.
            value.OverPlus = rcPlus.Contains(locLayout);
            return value;
        }

        /// <summary>
        /// Item rectangle used for invalidation and for the left or right half decision during drag
        /// and drop.
        /// </summary>
        public static Rectangle GetHitItemRect(BackendHeaderItemWrapper info)
        {
            var lookWidth = DimensionInfos.OneLayoutBlockWidth + 1;
            return new Rectangle(8 + info.Index * lookWidth, 0, DimensionInfos.OneLayoutBlockWidth, DimensionInfos.OneLayoutBlockHeight);
        }
    }

    internal static class OneHeaderItemViewInfo
    {
        /// <summary>
        /// Uses LayoutRahmenWidth for both the stride and the width, not OneLayoutBlockWidth, and
        /// returns Rectangle.Empty for a null item.
        /// </summary>
        public static Rectangle CalcDrawRectangle(BackendHeaderItemWrapper? layout)
        {
            if (layout == null)
            {
                return Rectangle.Empty;
            }

            var x = 8 + layout.Index * (ImageInfos.LayoutRahmenWidth + 1);
            var y = 0;
            return new Rectangle(x, y, ImageInfos.LayoutRahmenWidth, ImageInfos.LayoutRahmenHeight);
        }
    }
}
