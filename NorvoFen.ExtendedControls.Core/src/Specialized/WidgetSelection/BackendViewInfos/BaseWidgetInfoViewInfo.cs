/*
 * Turns the row layout from ResponsiveCalculationEngine into per-widget rectangles and uses them
 * to find which widget lies under a point.
 */
using System.Drawing;
using System.Linq;
using System.Collections.Generic;
using NorvoFen.ExtendedControls.Core.Specialized.WidgetSelection.BackendInfos;
using NorvoFen.ExtendedControls.Core.Specialized.WidgetSelection.BackendBase;
using NorvoFen.ExtendedControls.Core.Specialized.WidgetSelection.BackendDimensions;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Specialized.WidgetSelection.BackendViewInfos
{
    /// <summary>
    /// Calculated information about one widget item.
    /// </summary>
    internal static class BaseWidgetInfoViewInfo
    {
        /// <summary>
        /// Scans the wrappers in order and takes the first whose rectangle contains the location.
        /// Null or empty infos, or no match, leave Widget null.
        /// </summary>
        public static HitTestResult HitTest(WidgetRowHeightInfo rowsInfo, Point location, IEnumerable<BackendWidgetInfoWrapper> infos)
        {
            var result = new HitTestResult();
            if (infos != null)
            {
                foreach (var i_wrapper in infos)
                {
                    var i_widgetRectangle = CalcDrawRectangle(rowsInfo, i_wrapper);
                    if (i_widgetRectangle.Contains(location))
                    {
                        if (i_widgetRectangle.Contains(location))
                        {
                            result.Widget = i_wrapper;
                            break;
                        }
                    }
                }
            }

            // Each hit test is logged as a hit or a miss.
            EltaTor.Logging.LogCentral.Current.Info(result.Widget == null ? "[NO HIT]" : "[HIT]");
            return result;
        }

        public static Rectangle CalcDrawRectangle(WidgetRowHeightInfo rowsInfo, BackendWidgetInfoWrapper widget)
        {
            if (widget == null || rowsInfo == null)
            {
                return Rectangle.Empty;
            }

            // Position comes from HitTestHelper using the widget's Index, and every widget shares
            // the column width from WidthResult.
            var combinedItemStartPos = HitTestHelper.GetCombinedItemStartPos(rowsInfo, widget.Index, out int numberInRow);
            var itemWidth = rowsInfo.WidthResult.WidgetWidth;
            // The row is Index divided by NumberOfWidgetsInX, so with 3 widgets per row, index 7
            // takes the height of row 2 (zero-based), which is sized by the tallest image in that
            // row.
            var itemHeight = rowsInfo.GetRowHeight(widget.Index).Height;
            var itemSize = new Size(itemWidth, itemHeight);

            return new Rectangle(combinedItemStartPos, itemSize);
        }
    }

    internal sealed class HitTestResult
    {
        public BackendWidgetInfoWrapper Widget { get; set; }
    }

    internal static class HitTestResultExtensions
    {
        public static bool IsOnWidget(this HitTestResult one)
        {
            // Null-safe: a null result counts as not on a widget.
            return one?.Widget != null;
        }
    }
}
