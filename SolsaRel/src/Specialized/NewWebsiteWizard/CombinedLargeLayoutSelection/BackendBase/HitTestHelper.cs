/*
 * Converts between horizontal pixel positions and item indexes for the fixed-width layout strip.
 * Combined items use a stride of OneLayoutBlockWidth plus a 22 px gap, and variants use the frame
 * image width plus 1. Painting and drawing rectangles rely on these to find positions without
 * checking every item.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendDimensions;
using SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendInfos;
using SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendViewInfos;

namespace SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendBase
{
    internal static class HitTestHelper
    {

        /// <summary>
        /// Returns the consecutive indexes whose blocks fall between rectangle.Left and
        /// rectangle.Right, clamped to the valid range. With a stride of 300, Left 250 and Right
        /// 700 give 0, 1 and 2; zero items give an empty array.
        /// </summary>
        public static IEnumerable<int> GetCombinedItemIndexesInRect(Rectangle rectangle, int itemCount)
        {
            var tmp = new List<int>();

            if (itemCount <= 0)
            {
                return tmp.ToArray();
            }

            var startIndex = limitRange(getCombinedItemIndexAtX(rectangle.Left), 0, itemCount - 1);
            var endIndex = limitRange(getCombinedItemIndexAtX(rectangle.Right), 0, itemCount - 1);

            for (var i = startIndex; i <= endIndex; i++)
            {
                tmp.Add(i);
            }

            return tmp.ToArray();
        }

        private static int limitRange(int value, int minValue, int maxValue)
        {
            return Math.Min(maxValue, Math.Max(value, minValue));
        }

        /// <summary>
        /// Integer division truncates toward zero, so x from -299 to 299 with a stride of 300 all
        /// map to index 0.
        /// </summary>
        private static int getCombinedItemIndexAtX(int x)
        {
            int blockWidth = (DimensionInfos.OneLayoutBlockWidth + 22);

            return (x / blockWidth);
        }

        public static int GetCombinedItemStartX(int index)
        {
            return index * (DimensionInfos.OneLayoutBlockWidth + 22);
        }

        public static int GetVariantStartX(int index)
        {
            return index * (ImageInfos.VariantenRahmen.Width + 1);
        }
    }
}
