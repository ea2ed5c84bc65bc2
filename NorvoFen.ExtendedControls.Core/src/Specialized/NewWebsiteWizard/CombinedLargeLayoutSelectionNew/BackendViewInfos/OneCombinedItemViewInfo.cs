/*
 * Finds the layout under a point in a grid that is two items wide. The point is first moved up
 * past a 50 pixel band. It is then split into row and column by the cell size plus an 18 pixel
 * gap. It counts as a hit only when it lands inside the cell itself, not in the gap after it.
 */
using System.Drawing;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew.BackendDimensions;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew.BackendInfos;

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew.BackendViewInfos
{
    /// <summary>
    /// Provides meta data about the layout.
    /// </summary>
    internal static class OneCombinedItemViewInfo
    {
        /// <summary>
        /// Hittest method
        /// </summary>
        /// <param name="location">The location to test.</param>
        /// <param name="infos">The layouts to test against.</param>
        /// <returns>The result containing the hit layout, if any.</returns>
        public static HitTestResult HitTest(Point location, BackendLayoutWrapper[] infos)
        {
            HitTestResult ret = new HitTestResult();

            // A point inside the top 50 pixel band hits nothing.
            location.Y = location.Y - 50;
            if (location.Y < 0)
            {
                return ret;
            }

            int hitWidth = DimensionInfos.OneLayoutBlockWidth + 18;

            int hitHeight = DimensionInfos.CoreGlobalInnerControlHeight + 18;

            int itemX = location.X / hitWidth;

            // Each row holds two items, so twice the row number is the index of the row's first
            // item. For example, row 2 and column 1 give index 5.
            int offsetY = location.Y / hitHeight * 2;

            int hitIndex = offsetY + itemX;

            if (hitIndex >= 0 && hitIndex < infos.Length)
            {
                int restX = location.X % hitWidth;
                int restY = location.Y % hitHeight;

                // The remainders place the point within one cell-plus-gap stride. A remainder in
                // the trailing 18 pixels is the gap, so Layout stays unset.
                if (restX < DimensionInfos.OneLayoutBlockWidth
                    && restY < DimensionInfos.CoreGlobalInnerControlHeight)
                {
                    ret.Layout = infos[hitIndex];
                }
            }

            return ret;
        }
    }
}
