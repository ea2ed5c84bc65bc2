using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core.Specialized.WidgetSelection.BackendDimensions;

namespace NorvoFen.ExtendedControls.Core.Specialized.WidgetSelection.BackendViewInfos
{
    /// <summary>
    /// Represents the height of a widget row.
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("Height = {Height}")]
    internal sealed class WidgetRowHeight
    {
        public int Height { get; set; }
    }

    /// <summary>
    /// Represents a block of complete information about the measured widgets, the rows in Y-Axis, how wide one widget accomplished, how many widgets per row, etc.
    /// </summary>
    internal sealed class WidgetRowHeightInfo
    {
        /// <summary>
        /// Gets the width result of one widget and how many widgets are displayed horizontally.
        /// </summary>
        /// <value>The width result.</value>
        public OneRowWidthResult WidthResult { get; set; }

        /// <summary>
        /// Gets or sets the widget row heights calculated, which rows do they occupy, e.g. a list's indices 0 to 3 =>
        /// the widget info indices between 0 and <see cref="OneRowWidthResult.NumberOfWidgetsInX"/> are in this row.
        /// </summary>
        /// <value>The widget row heights.</value>
        public WidgetRowHeight[] RowHeights { get; set; }
    }

    internal static class WidgetRowHeightInfoExtensions
    {
        public static WidgetRowHeight GetRowHeight(this WidgetRowHeightInfo rhi, int widgetIndex)
        {
            if (rhi.RowHeights.Length == 0)
            {
                return null;
            }

            var rowIndex = widgetIndex / rhi.WidthResult.NumberOfWidgetsInX;
            if (rowIndex >= rhi.RowHeights?.Length)
            {
                return null;
            }

            return rhi.RowHeights[rowIndex];
        }
    }
}
