/*
 * Maps x-coordinates of the strip to item column indexes and back. The layout is an 8-pixel left
 * margin and then blocks of `OneLayoutBlockWidth` plus a 1-pixel gap. Painting uses it to find
 * which items a clip rectangle touches and where each item starts.
 */
using System.Collections.Generic;
using System.Drawing;
using SolsaRel.Specialized.ImageEditor.ImageSelectionNew.BackendDimensions;

namespace SolsaRel.Specialized.ImageEditor.ImageSelectionNew.BackendBase
{
    internal static class HitTestHelper
    {
        public static IEnumerable<int> GetCombinedItemIndexesInRect(Rectangle rectangle, int itemCount)
        {
            List<int> intermediate = new List<int>();

            // With no items the clamp range would be 0..−1, so an empty array is returned first.
            if (itemCount <= 0)
            {
                return intermediate.ToArray();
            }

            // Indexes are clamped into the item range. With a width of 100, Left 0 gives (0−8)/101
            // = 0, since integer division truncates toward zero, and Right 305 gives 297/101 = 2,
            // so items 0 to 2 are returned.
            int leftX = limitRange(getCombinedItemIndexAtX(rectangle.Left), 0, itemCount - 1);
            int rightX = limitRange(getCombinedItemIndexAtX(rectangle.Right), 0, itemCount - 1);

            for (int i = leftX; i <= rightX; i++)
            {
                intermediate.Add(i);
            }

            return intermediate.ToArray();
        }

        private static int limitRange(int value, int minValue, int maxValue)
        {
            return System.Math.Min(maxValue, System.Math.Max(value, minValue));
        }

        private static int getCombinedItemIndexAtX(int x)
        {
            x -= 8;

            int oneArticleBlockWidth = (DimensionInfos.OneLayoutBlockWidth + 1);

            return (x / oneArticleBlockWidth);
        }

        public static int GetCombinedItemStartX(int index)
        {
            return (8 + index*(DimensionInfos.OneLayoutBlockWidth + 1));
        }
    }
}
