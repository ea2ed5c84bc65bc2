/*
 * Converts x coordinates to item indexes, and back, for one row of equally wide items. Each item
 * takes OneLayoutBlockWidth plus OneLayoutBlockDistanceX after a left padding. Painting uses it to
 * find which items a clip rectangle touches.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using SolsaRel.Specialized.TabArticle.TopSelection.BackendDimensions;

namespace SolsaRel.Specialized.TabArticle.TopSelection.BackendBase
{
    internal static class HitTestHelper
    {
        public static IEnumerable<int> GetCombinedItemIndexesInRect(Rectangle rectangle, int itemCount)
        {
            List<int> result = new List<int>();
            if (itemCount <= 0)
            {
                return result.ToArray();
            }

            // Both edges are clamped into 0..itemCount-1, so a rectangle past either end still
            // gives a valid range, possibly of one item.
            int minIndex = limitRange(getCombinedItemIndexAtX(rectangle.Left), 0, itemCount - 1);
            int maxIndex = limitRange(getCombinedItemIndexAtX(rectangle.Right), 0, itemCount - 1);
            for (int ii = minIndex; ii <= maxIndex; ii++)
            {
                result.Add(ii);
            }

            return result.ToArray();
        }

        private static int limitRange(int value, int minValue, int maxValue)
        {
            return Math.Min(maxValue, Math.Max(value, minValue));
        }

        private static int getCombinedItemIndexAtX(int x)
        {
            x -= DimensionInfos.InnerControlPaddingLeft;
            int fullItemWidth = DimensionInfos.OneLayoutBlockWidth + DimensionInfos.OneLayoutBlockDistanceX;
            // Integer division counts the gap after an item as part of that item, and a small
            // negative x truncates to 0.
            return x / fullItemWidth;
        }

        public static int GetCombinedItemStartX(int index)
        {
            int fullItemWidth = DimensionInfos.OneLayoutBlockWidth + DimensionInfos.OneLayoutBlockDistanceX;
            return DimensionInfos.InnerControlPaddingLeft + index * fullItemWidth;
        }
    }
}
