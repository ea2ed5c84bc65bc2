/*
 * Converts between vertical positions and item indexes for a two-column grid. Its rows start after
 * a 50-pixel top margin and repeat every item height plus 18 pixels. GetCombinedItemIndexesInRect
 * turns a rectangle into the index range it touches. GetCombinedItemStart gives an item's top-left
 * point, and GetRowsPerPage counts the whole rows in a height.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew.BackendDimensions;

namespace SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew.BackendBase {
  /// <summary>
  /// Helper class of hit test
  /// </summary>
  internal static class HitTestHelper {
    /// <summary>
    /// Get array of visible layout indexes in rectangle
    /// </summary>
    /// <param name="rectangle">Layout rectangle</param>
    /// <param name="itemCount">Layout count</param>
    /// <returns>Returns array of layout from-to indexes</returns>
    public static IEnumerable<int> GetCombinedItemIndexesInRect(Rectangle rectangle, int itemCount) {
      var result = new List<int>();

      if (itemCount > 0) {
        // The top edge maps to the left item of its row, and the bottom edge to two past the left
        // item of its row, both clamped to valid indexes. E.g. with stride 200 a rectangle from 0
        // to 450 gives 0 and 6.
        int firstIndex = limitRange(getCombinedItemIndexAtY(rectangle.Top, true), 0, itemCount - 1);
        int lastIndex = limitRange(getCombinedItemIndexAtY(rectangle.Bottom, false), 0, itemCount - 1);

        for (var i = firstIndex; i <= lastIndex; i++) {
          result.Add(i);
        }
      }

      // The result is an empty array when itemCount is zero or less.
      return result.ToArray();
    }

    /// <summary>
    /// Gets count of rows (per page)
    /// </summary>
    /// <param name="rectangle">Layout rectangle</param>
    /// <returns>Returns count of rows (per page)</returns>
    public static int GetRowsPerPage(Rectangle rectangle) {
      return (rectangle.Height / (DimensionInfos.CoreGlobalInnerControlHeight + 18));
    }

    /// <summary>
    /// Limit value to range
    /// </summary>
    private static int limitRange(int value, int minValue, int maxValue) {
      return Math.Min(maxValue, Math.Max(value, minValue));
    }

    /// <summary>
    /// Gets from-to index of item at specified y-pos
    /// </summary>
    /// <param name="y">Y-pos</param>
    /// <param name="min">Min value</param>
    private static int getCombinedItemIndexAtY(int y, bool min) {
      y -= 50; //Margin
      int ix = DimensionInfos.CoreGlobalInnerControlHeight + 18;
      // Integer division truncates toward zero, so y inside the top margin (-50 to -1 after the
      // shift) still gives row 0, and doubling the row gives its left item's index.
      int from = y / ix * 2;

      return min ? from : from + 2;
    }
    /// <summary>
    /// Gets point of item at specified index
    /// </summary>
    /// <param name="index">Layout index</param>
    public static Point GetCombinedItemStart(int index) {
      // E.g. index 5 is row 2, right column: x is one block width plus 18, and y is 50 plus two
      // row strides.
      int ix = index / 2;
      return new Point(index % 2 * (DimensionInfos.OneLayoutBlockWidth + 18),
                       50 + ix * (DimensionInfos.CoreGlobalInnerControlHeight + 18));
    }
  }
}
