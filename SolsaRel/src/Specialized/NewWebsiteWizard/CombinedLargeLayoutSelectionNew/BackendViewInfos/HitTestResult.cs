/*
 * Maps mouse points to layout tiles and tiles back to their frame rectangles for the selection
 * grid. HitTest turns a point into a HitTestResult whose Layout is set only when the point lies on
 * a tile, and the extension methods test such results. CalcDrawRectangle gives a layout's frame
 * rectangle for repainting.
 */
using System;
using System.Drawing;
using System.Linq;

using SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew.BackendDimensions;
using SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew.BackendBase;
using SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew.BackendInfos;

namespace SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew.BackendViewInfos
{
    internal class HitTestResult
    {
        public BackendLayoutWrapper Layout { get; set; }

        /// <summary>
        /// Shared instance with no layout, for which both extension tests return false.
        /// </summary>
        public static readonly HitTestResult Empty = new HitTestResult();
    }

    internal static class HitTestResultExtensions
    {
        public static bool IsOnLayout(this HitTestResult one)
        {
            return one?.Layout != null;
        }

        /// <summary>
        /// Same test as IsOnLayout: true only for a non-null result that carries a layout.
        /// </summary>
        public static bool IsOnAny(this HitTestResult one)
        {
            return one != null && one.Layout != null;
        }
    }

    internal static class OneCombinedItemViewInfo
    {
        public static HitTestResult HitTest(Point location, BackendLayoutWrapper[] infos)
        {
            var result = new HitTestResult();

            // Points within the top 50 pixels return a result without a layout.
            location.Y -= 50;
            if (location.Y < 0)
            {
                return result;
            }

            var widthMitAusschnitt = DimensionInfos.OneLayoutBlockWidth + 18;
            var heightMitAusschnitt = DimensionInfos.CoreGlobalInnerControlHeight + 18;
            var col = location.X/widthMitAusschnitt;
            // Tiles are numbered row by row, two per row, each cell being a tile plus an 18-pixel
            // gap. With a cell of 300 by 200, the shifted point (320, 250) gives column 1, row 1
            // and index 3.
            var index = location.Y/heightMitAusschnitt*2 + col;
            if (index >= 0 && index < infos.Length)
            {
                //on the wrapper?
                var x = location.X % widthMitAusschnitt;
                var y = location.Y % heightMitAusschnitt;
                // The remainders place the point inside its cell, so points in the gap right of or
                // below a tile hit nothing.
                if (x < DimensionInfos.OneLayoutBlockWidth && y < DimensionInfos.CoreGlobalInnerControlHeight)
                {
                    result.Layout = infos[index];
                }
            }

            return result;
        }
    }

    internal static class OneLayoutViewInfo
    {
        public static Rectangle CalcDrawRectangle(BackendLayoutWrapper layout)
        {
            if (layout == null)
            {
                return Rectangle.Empty;
            }
            // A null layout yields Rectangle.Empty; otherwise the rectangle starts at
            // HitTestHelper.GetCombinedItemStart for the layout's Index and has the frame's size.
            var topLeft = HitTestHelper.GetCombinedItemStart(layout.Index);

            var size = new Size(ImageInfos.LayoutRahmenWidth, ImageInfos.LayoutRahmenHeight);
            return new Rectangle(topLeft, size);
        }
    }
}
