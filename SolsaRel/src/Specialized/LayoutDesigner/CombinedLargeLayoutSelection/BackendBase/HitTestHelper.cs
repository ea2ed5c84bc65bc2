/*
 * Converts horizontal pixel positions to layout item indexes and back. Items start 8 pixels in and
 * repeat every block width plus four.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using SolsaRel.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.BackendDimensions;

namespace SolsaRel.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.BackendBase
{
    internal static class HitTestHelper
    {
        /// <summary>
        /// Example with a block width of 100 (step 104): Left 0 gives -8 / 104 = 0 and Right 300
        /// gives 292 / 104 = 2, so indexes 0, 1 and 2 are returned. An itemCount of zero or less
        /// yields an empty array.
        /// </summary>
        public static IEnumerable<int> GetCombinedItemIndexesInRect(Rectangle rectangle, int itemCount)
        {
	        var combinedItems = new List<int>();
	        if (itemCount <= 0) {
		        return combinedItems.ToArray();
	        }

            var startItemWithinRange = limitRange(getCombinedItemIndexAtX(rectangle.Left), 0, itemCount - 1);

            var endItemWithinRange = limitRange(getCombinedItemIndexAtX(rectangle.Right), 0, itemCount - 1);

	        for (var i = startItemWithinRange; i <= endItemWithinRange; i++) {
		        combinedItems.Add(i);
	        }

	        return combinedItems.ToArray();
        }

        private static int limitRange(int value, int minValue, int maxValue)
        {
            return Math.Min(maxValue, Math.Max(value, minValue));
        }

        private static int getCombinedItemIndexAtX(int x)
        {
            // Division truncates toward zero, so X values just below 8 also give index 0. The
            // caller's clamp keeps every other out-of-range result within the items.
            x -= 8;
            var oneLayoutBlockPlusOffset = DimensionInfos.OneLayoutBlockWidth + 4;
            return x / oneLayoutBlockPlusOffset;
        }

        public static int GetCombinedItemStartX(int index)
        {
            // Example with a block width of 100: index 2 starts at 8 + 2 * 104 = 216, and
            // getCombinedItemIndexAtX(216) gives 2 again.
            var startX = 8 +
                         index * (DimensionInfos.OneLayoutBlockWidth + 4);
            return startX;
        }
    }
}
