/*
 * Maps horizontal pixel positions to layout block indexes. The blocks share a fixed step of block
 * width plus 22 px, and painting uses this to find the blocks inside a clip rectangle. Variant
 * offsets inside a block step by the VariantenRahmen image width plus 1.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendDimensions;

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendBase
{
    internal static class HitTestHelper
    {
        /// <summary>
        /// Example with a 322 px step: Left 300 and Right 700 give indexes 0 to 2, clamped to the
        /// item count. A count of zero or less gives an empty array.
        /// </summary>
        public static IEnumerable<int> GetCombinedItemIndexesInRect(Rectangle rectangle, int itemCount) {
            var result = new List<int>();
            if (itemCount <= 0)
            {
                return result.ToArray();
            }
            var startIndex = limitRange(getCombinedItemIndexAtX(rectangle.Left), 0, itemCount - 1);
            var endIndex = limitRange(getCombinedItemIndexAtX(rectangle.Right), 0, itemCount - 1);
            for (var i = startIndex; i <= endIndex; i++)
            {
                result.Add(i);
            }
            return result.ToArray();
        }

        private static int limitRange(int value, int minValue, int maxValue)
        {
            return Math.Min(maxValue, Math.Max(value, minValue));
        }

        private static int getCombinedItemIndexAtX(int x)
        {
            var singleLayoutWidth = DimensionInfos.OneLayoutBlockWidth + 22;
            // Integer division truncates toward zero, so an x between minus one step and zero also
            // maps to 0.
            return x / singleLayoutWidth;
        }

        public static int GetCombinedItemStartX(int index)
        {
            var singleLayoutWidth = DimensionInfos.OneLayoutBlockWidth + 22;
            return index * singleLayoutWidth;
        }

        public static int GetVariantStartX(int index) {
            var width = ImageInfos.VariantenRahmen.Width + 1;
            return index * width;
        }
    }
}
