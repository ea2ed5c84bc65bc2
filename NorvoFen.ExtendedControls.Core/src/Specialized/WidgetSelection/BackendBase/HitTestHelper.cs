/*
 * Converts between pixel positions and item indexes in the widget grid, where each row holds
 * NumberOfWidgetsInX items, rows have their own heights, and rows start below ScrollOffsetTop. The
 * root control uses it to pick the items to paint for a clip rectangle and to find where each one
 * starts.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using NorvoFen.ExtendedControls.Core.Specialized.WidgetSelection.BackendDimensions;
using NorvoFen.ExtendedControls.Core.Specialized.WidgetSelection.BackendViewInfos;

namespace NorvoFen.ExtendedControls.Core.Specialized.WidgetSelection.BackendBase
{
    internal static class HitTestHelper
    {
        /// <summary>
        /// Returns a contiguous range from the first item of the row at rectangle.Top through the
        /// first item of the row after the row at rectangle.Bottom, clamped to 0 to itemCount − 1.
        /// With 3 per row, top in row 1, bottom in row 2 and 20 items this gives 3 to 9; with 8
        /// items it gives 3 to 7.
        /// </summary>
        public static IEnumerable<int> GetCombinedItemIndexesInRect(
            WidgetRowHeightInfo rowHeights,
            Rectangle rectangle,
            int itemCount)
        {
            var indexes = new List<int>();
            if (itemCount <= 0)
            {
                return indexes.ToArray();
            }

            int startRowIndex = getRowIndexAtY(rowHeights, rectangle.Top);
            int endRowIndex = getRowIndexAtY(rowHeights, rectangle.Bottom);

            int startInRow = startRowIndex*rowHeights.WidthResult.NumberOfWidgetsInX;
            int endInRow = endRowIndex*rowHeights.WidthResult.NumberOfWidgetsInX;
            int maxItemsInEndRow = endInRow + rowHeights.WidthResult.NumberOfWidgetsInX;

            // A point above the first row yields row -1 and a negative start, which the clamp
            // turns into 0.
            var minIndex = limitRange(startInRow, 0, itemCount - 1);
            var maxIndex = limitRange(maxItemsInEndRow, 0, itemCount - 1);

            for (int idx = minIndex; idx <= maxIndex; idx++)
            {
                indexes.Add(idx);
            }

            return indexes.ToArray();
        }

        private static int limitRange(int value, int minValue, int maxValue)
        {
            return System.Math.Min(maxValue, System.Math.Max(value, minValue));
        }

        private static int getRowIndexAtY(WidgetRowHeightInfo rowHeights, int y)
        {
            // Each row owns the gap below it: with rows 100 and 120 high, any offset y from 0 to
            // just under 100 plus the gap gives 0, a negative y gives -1, and a y past the last
            // row gives the last row.
            y -= DimensionInfos.ScrollOffsetTop;

            int tempY = 0;
            int rowIndex = -1;
            foreach (var rowHeight in rowHeights.RowHeights)
            {
                if (tempY > y)
                    break;

                rowIndex++;
                tempY += rowHeight.Height;
                tempY += DimensionInfos.DistanceBetweenWidgetsY;
            }

            return rowIndex;
        }

        /// <summary>
        /// Counts items row by row until it reaches index; with 3 per row and index 4 it returns
        /// rowIndex 1, x = left + WidgetWidth + DistanceBetweenWidgetsX, and y = ScrollOffsetTop +
        /// first row height + DistanceBetweenWidgetsY.
        /// </summary>
        public static Point GetCombinedItemStartPos(WidgetRowHeightInfo rowHeights, int index, out int rowIndex)
        {
            int x = DimensionInfos.DistanceLeftToWidget;
            int y = DimensionInfos.ScrollOffsetTop;
            int playIdx = -1;
            rowIndex = -1;
            foreach (var rowHeight in rowHeights.RowHeights)
            {
                rowIndex++;

                bool breakFor = false;
                // x restarts at WidthResult's left distance on every row, so the DimensionInfos
                // value set above remains only when there are no rows.
                x = rowHeights.WidthResult.DistanceLeftToWidget;
                for (int i = 0; i < rowHeights.WidthResult.NumberOfWidgetsInX; i++)
                {
                    playIdx++;
                    if (playIdx >= index)
                    {
                        breakFor = true;
                        break;
                    }

                    x += rowHeights.WidthResult.WidgetWidth;
                    x += rowHeights.WidthResult.DistanceBetweenWidgetsX;
                }

                if (breakFor)
                    break;

                y += rowHeight.Height;
                y += DimensionInfos.DistanceBetweenWidgetsY;
            }

            return new Point(x, y);
        }
    }
}
