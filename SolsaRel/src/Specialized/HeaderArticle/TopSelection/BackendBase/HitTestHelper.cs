/*
 * Converts between horizontal pixel positions and item slots, where slots start 8 pixels in and
 * each takes one block width plus a 1-pixel gap. OnPaint uses the index range of a clip rectangle
 * and the start X of each index.
 */
using System.Collections.Generic;
using System.Drawing;
using SolsaRel.Specialized.HeaderArticle.TopSelection.BackendDimensions;

namespace SolsaRel.Specialized.HeaderArticle.TopSelection.BackendBase
{
    internal static class HitTestHelper
    {
        public static IEnumerable<int> GetCombinedItemIndexesInRect(Rectangle rectangle, int itemCount)
        {
            var results = new List<int>();
            if (itemCount <= 0)
            {
                return results.ToArray();
            }
            // Both ends are clamped into 0 to itemCount-1, so a rectangle reaching past either
            // edge still yields only existing indexes.
            var startIndex = limitRange(getCombinedItemIndexAtX(rectangle.Left), 0, itemCount - 1);
            var endIndex = limitRange(getCombinedItemIndexAtX(rectangle.Right), 0, itemCount - 1);
            for (var i = startIndex; i <= endIndex; i++)
            {
                results.Add(i);
            }
            return results.ToArray();
        }

        private static int limitRange(int value, int minValue, int maxValue)
        {
            return System.Math.Min(maxValue, System.Math.Max(value, minValue));
        }

        private static int getCombinedItemIndexAtX(int x)
        {
            x -= 8;
            var blockWithAndSpace = DimensionInfos.OneLayoutBlockWidth + 1;
            // For example, with a block width of 120, x = 250 gives (250 - 8) / 121 = 2.
            return x / blockWithAndSpace;
        }

        public static int GetCombinedItemStartX(int index)
        {
            return 8 + index * (DimensionInfos.OneLayoutBlockWidth + 1);
        }
    }
}
