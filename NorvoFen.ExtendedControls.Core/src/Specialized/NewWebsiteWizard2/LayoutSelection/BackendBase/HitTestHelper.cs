/*
 * Computes the grid geometry of overlapping layout blocks from the client width. Each column
 * advances by the block width less 30 and each row by the block height less 12, starting at (10,
 * 15). The column count sets item start positions, and the item rectangles built from those
 * positions are used for rectangle selection.
 */
using System.Collections.Generic;
using System.Drawing;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.LayoutSelection.BackendDimensions;

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.LayoutSelection.BackendBase
{
    static class HitTestHelper
    {
        /// <summary>
        /// Anzahl nebeneinander der Vorlagen.
        /// </summary>
        /// <returns>Anzahl</returns>
        public static int GetColumnCount(int clientWidth)
        {
            // Adds a full block width and counts a column if it ends before clientWidth, then
            // steps back 30 for the overlap. With a block width of 260 and clientWidth 700, the
            // ends are 260 (counted), 490 (counted) and 720 (stop), so the result is 2. A
            // clientWidth at or below one block width gives 0.
            int one = DimensionInfos.OneLayoutBlockWidth;
            int result = 0;
            int countTotalWidth = 0;
            do
            {
                countTotalWidth += one;
                if (countTotalWidth >= clientWidth)
                {
                    break;
                }
                result++;
                countTotalWidth += -30;
            } while (countTotalWidth < clientWidth);
            return result;
        }

        /// <summary>
        /// Selected items in a rechteck.
        /// </summary>
        public static IEnumerable<int> GetCombinedItemIndexesInRect(Rectangle rectangle, int itemCount, int clientWidth)
        {
            // Lazy: each item's rectangle is tested only while the result is enumerated.
            for (int i = 0; i < itemCount; i++)
            {
                var r = getItemRectangle(i, clientWidth);
                if (r.IntersectsWith(rectangle))
                {
                    yield return i;
                }
            }
        }

        public static int GetRowsPerPage(Rectangle rectangle)
        {
            return rectangle.Height / (DimensionInfos.CoreGlobalInnerControlHeight - 12);
        }

        public static Point GetCombinedItemStart(int index, int clientWidth)
        {
            // Zero columns is raised to one, so narrow clients stack items vertically and the
            // division below never sees zero.
            int pagePer = GetColumnCount(clientWidth);
            if (pagePer <= 0)
            {
                pagePer = 1;
            }

            int z = index / pagePer;
            int s = index % pagePer;

            return new Point(
                10 + (s * (DimensionInfos.OneLayoutBlockWidth - 30)),
                15 + (z * (DimensionInfos.OneLayoutBlockHeight - 12)));
        }

        private static Rectangle getItemRectangle(int index, int clientWidth)
        {
            return new Rectangle(
                GetCombinedItemStart(index, clientWidth),
                new Size(DimensionInfos.OneLayoutBlockWidth, DimensionInfos.OneLayoutBlockHeight));
        }

    }
}
