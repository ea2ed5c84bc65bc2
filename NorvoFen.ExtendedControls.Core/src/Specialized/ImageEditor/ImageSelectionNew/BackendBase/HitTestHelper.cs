/*
 * Converts between horizontal pixel positions and item indexes for a strip where items start 19
 * pixels in and repeat every OneLayoutBlockWidth + 6 pixels. Painting uses it to find which items
 * a clip rectangle touches and where each one begins.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using NorvoFen.ExtendedControls.Core.Specialized.ImageEditor.ImageSelectionNew.BackendDimensions;

namespace NorvoFen.ExtendedControls.Core.Specialized.ImageEditor.ImageSelectionNew.BackendBase
{
    internal static class HitTestHelper
    {
        public static IEnumerable<int> GetCombinedItemIndexesInRect(Rectangle rectangle, int itemCount)
        {
            var indexList = new List<int>();

            if (itemCount <= 0)
            {
                return indexList.ToArray();
            }

            int lowIndex = limitRange(getCombinedItemIndexAtX(rectangle.Left), 0, itemCount - 1);
            int highIndex = limitRange(getCombinedItemIndexAtX(rectangle.Right), 0, itemCount - 1);

            for (int i = lowIndex; i <= highIndex; i++)
            {
                indexList.Add(i);
            }

            return indexList.ToArray();
        }

        private static int limitRange(int value, int minValue, int maxValue)
        {
            return Math.Min(maxValue, Math.Max(value, minValue));
        }

        /// <summary>
        /// Integer division truncates toward zero, so positions up to a block to the left of 19
        /// still give 0, and positions farther left give negatives, which
        /// GetCombinedItemIndexesInRect clamps. With a block plus gap of 106, x = 250 gives 231 /
        /// 106 = 2.
        /// </summary>
        private static int getCombinedItemIndexAtX(int x)
        {
            x -= 19;

            int itemBlockWidth = DimensionInfos.OneLayoutBlockWidth + 6;

            return x / itemBlockWidth;
        }

        public static int GetCombinedItemStartX(int index)
        {
            return 19 + (index * (DimensionInfos.OneLayoutBlockWidth + 6));
        }
    }
}
