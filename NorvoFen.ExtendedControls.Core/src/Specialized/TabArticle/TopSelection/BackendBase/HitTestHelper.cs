/*
 * Maps horizontal positions to item indexes for a row of equal-width blocks. The row starts after
 * a left padding, and the blocks are separated by a fixed gap. It also maps an index back to its
 * block's left x. The painting code uses the range form so it draws only the blocks a clip
 * rectangle touches.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using NorvoFen.ExtendedControls.Core.Specialized.TabArticle.TopSelection.BackendDimensions;

namespace NorvoFen.ExtendedControls.Core.Specialized.TabArticle.TopSelection.BackendBase
{
    internal static class HitTestHelper
    {
        public static IEnumerable<int> GetCombinedItemIndexesInRect(Rectangle rectangle, int itemCount)
        {
            var foundIndexes = new List<int>();
            // With no items the result is empty, rather than a range clamped to 0..-1.
            if (itemCount <= 0)
            {
                return foundIndexes.ToArray();
            }

            // Both edges are clamped into the valid range, so a rectangle that reaches past either
            // end still yields the end items.
            int indexLimitedLeft = limitRange(getCombinedItemIndexAtX(rectangle.Left), 0, itemCount - 1);
            int indexLimitedRight = limitRange(getCombinedItemIndexAtX(rectangle.Right), 0, itemCount - 1);

            for (int i = indexLimitedLeft; i <= indexLimitedRight; i++)
            {
                foundIndexes.Add(i);
            }

            return foundIndexes.ToArray();
        }

        private static int limitRange(int value, int minValue, int maxValue)
        {
            return Math.Min(maxValue, Math.Max(value, minValue));
        }

        private static int getCombinedItemIndexAtX(int x)
        {
            x -= DimensionInfos.InnerControlPaddingLeft;

            int fullWidthBlock = DimensionInfos.OneLayoutBlockWidth + DimensionInfos.OneLayoutBlockDistanceX;

            // This is integer division. With a padding of 10, a width of 100 and a gap of 12, x
            // 240 gives (240-10)/112 = 2. The gap after a block counts as part of that block, and
            // small negatives truncate to 0.
            return x / fullWidthBlock;
        }

        public static int GetCombinedItemStartX(int index)
        {
            // This inverts the mapping above. With the same sizes, index 2 starts at 10 + 2*112 =
            // 234.
            return DimensionInfos.InnerControlPaddingLeft + index * (DimensionInfos.OneLayoutBlockWidth + DimensionInfos.OneLayoutBlockDistanceX);
        }
    }
}
