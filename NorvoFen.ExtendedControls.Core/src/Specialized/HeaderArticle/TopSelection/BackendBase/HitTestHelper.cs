/*
 * Maps horizontal pixel positions to item indexes in a row where the first item starts 8 pixels
 * from the left edge and each item takes OneLayoutBlockWidth pixels plus a one-pixel gap. Painting
 * uses it to find the items a clip rectangle touches and the x position at which each item is
 * drawn.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using NorvoFen.ExtendedControls.Core.Specialized.HeaderArticle.TopSelection.BackendDimensions;

namespace NorvoFen.ExtendedControls.Core.Specialized.HeaderArticle.TopSelection.BackendBase
{
    internal static class HitTestHelper
    {
        /// <summary>
        /// Returns every index from the item under the rectangle's left edge to the item under its
        /// right edge, with both ends clamped into 0..itemCount-1, so a rectangle lying wholly
        /// right of the last item still yields the last index.
        /// </summary>
        public static IEnumerable<int> GetCombinedItemIndexesInRect(Rectangle rectangle, int itemCount)
        {
            var res = new List<int>();
            // With no items the clamp range 0..-1 would be empty, so an empty sequence is returned
            // at once.
            if (itemCount <= 0)
            {
                return res.ToArray();
            }

            var start_index = limitRange(getCombinedItemIndexAtX(rectangle.Left), 0, itemCount - 1);
            var end_index = limitRange(getCombinedItemIndexAtX(rectangle.Right), 0, itemCount - 1);
            for (var i = start_index; i <= end_index; i++)
            {
                res.Add(i);
            }

            return res.ToArray();
        }

        private static int limitRange(int value, int minValue, int maxValue)
        {
            return Math.Min(maxValue, Math.Max(value, minValue));
        }

        /// <summary>
        /// The gap pixel after an item counts as part of that item: with a block width of 100, x =
        /// 108 + 100 gives 200 / 101 = 1, which is the second item, and x = 208 gives 1 as well.
        /// </summary>
        private static int getCombinedItemIndexAtX(int x)
        {
            x -= 8;
            var segment_width = DimensionInfos.OneLayoutBlockWidth + 1;

            return x / segment_width;
        }

        /// <summary>
        /// Inverse of getCombinedItemIndexAtX: index 2 with a block width of 100 starts at 8 + 2 *
        /// 101 = 210.
        /// </summary>
        public static int GetCombinedItemStartX(int index)
        {
            return 8 +
                index * (DimensionInfos.OneLayoutBlockWidth + 1);
        }
    }
}
