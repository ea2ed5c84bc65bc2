/*
 * Inserts rows and columns into an MSHTML table and fills every new cell with a non-breaking
 * space. Row insertion measures the widest existing row, takes the last row as a template and
 * gives each new row that many columns, copying formatting cell by cell. Column insertion adds plain
 * cells at one cell index in every row. The bottom and right variants pass -1, which insertRow and
 * insertCell treat as appending.
 */
using System;
using System.Linq;

namespace NorvoFen.Main.Html.Common
{
    /// <summary>
    /// Dies ist eine Utility-Klasse für den HTML-Editor,
    /// um das Arbeiten mit den objektorientierten Bedienungsmodellen zu
    /// vereinfachen
    /// </summary>
    internal static class HtmlTableHelper
    {
        public static mshtml.IHTMLTableRow AddTableRowsAfterRow(mshtml.IHTMLTable table,
            int afterRowIndex,
            int count)
        {
            // Measured once, before anything is inserted, so the width comes from existing rows
            // only; an empty table gives 0 and the new rows get no cells.
            int cols = CountTableColumns(table);

            mshtml.IHTMLTableRow currRow = null;

            // The template is read before inserting, so it is always a row that already existed,
            // even when appending.
            if (table.rows.length > 0)
            {
                currRow = (mshtml.IHTMLTableRow)table.rows.item(
                    table.rows.length - 1, table.rows.length - 1);
            }

            mshtml.IHTMLTableRow newRow = null;

            for (int i = 0; i < count; i++)
            {
                // Each pass inserts at the same index and pushes earlier new rows down: with index
                // 2 and count 2 the new rows end at 2 and 3, and the returned row is the one at 2;
                // with -1 they append and the bottom one is returned.
                mshtml.IHTMLTableRow row = (mshtml.IHTMLTableRow)table.insertRow(afterRowIndex);
                newRow = row;

                int cell_i = 0;
                while (CountTableRowColumns(row) < cols)
                {
                    mshtml.IHTMLTableCell cell = (mshtml.IHTMLTableCell)row.insertCell(-1);

                    // The template can have fewer cells than the width because of colspans; the
                    // extra cells then get no copied formatting.
                    if (currRow != null && cell_i < currRow.cells.length)
                    {
                        mshtml.IHTMLTableCell copyFromCell = (mshtml.IHTMLTableCell) currRow.cells.item(cell_i, cell_i);
                        cell.CopyCellAttributesFrom(copyFromCell);
                    }

                    var cellElem = (mshtml.IHTMLElement)cell;
                    cellElem.innerHTML = "&nbsp;";
                    cell_i++;
                }
            }

            return newRow;
        }

        /// <summary>
        /// Copies only values that are set: an empty align or vAlign, a span of 1 or less and a
        /// null width leave the target's defaults, while noWrap is copied in every case.
        /// </summary>
        private static void CopyCellAttributesFrom(this mshtml.IHTMLTableCell copyToCell, 
            mshtml.IHTMLTableCell copyFromCell)
        {
            if (!string.IsNullOrEmpty(copyFromCell.align))
            {
                copyToCell.align = copyFromCell.align;
            }

            if (!string.IsNullOrEmpty(copyFromCell.vAlign))
            {
                copyToCell.vAlign = copyFromCell.vAlign;
            }

            if (copyFromCell.colSpan > 1)
            {
                copyToCell.colSpan = copyFromCell.colSpan;
            }

            if (copyFromCell.rowSpan > 1)
            {
                copyToCell.rowSpan = copyFromCell.rowSpan;
            }

            if (copyFromCell.width != null)
            {
                copyToCell.width = copyFromCell.width;
            }

            copyToCell.noWrap = copyFromCell.noWrap;
        }
        /// <summary>
        /// The index counts cells, not colspan-adjusted columns, and the new cells get no
        /// formatting from their neighbours.
        /// </summary>
        public static void AddTableColumnsAfterColumn(mshtml.IHTMLTable table,
            int afterColumnIndex,
            int count)
        {
            for (int row_i = 0; row_i < table.rows.length; row_i++)
            {
                mshtml.IHTMLTableRow row = (mshtml.IHTMLTableRow)table.rows.item(row_i, row_i);

                for (int i = 0; i < count; i++)
                {
                    mshtml.IHTMLTableCell cell = (mshtml.IHTMLTableCell)row.insertCell(afterColumnIndex);

                    var cellElem = (mshtml.IHTMLElement)cell;
                    cellElem.innerHTML = "&nbsp;";
                }
            }
        }

        public static mshtml.IHTMLTableRow AddTableRowsAtBottom(mshtml.IHTMLTable table,
            int count)
        {
            return AddTableRowsAfterRow(table, -1, count);
        }

        public static void AddTableColumnsAtRight(mshtml.IHTMLTable table,
            int count)
        {
            AddTableColumnsAfterColumn(table, -1, count);
        }

        public static int CountTableColumns(mshtml.IHTMLTable table)
        {
            int result = 0;
            for (int i = 0; i < table.rows.length; i++)
            {
                int cols = CountTableRowColumns(table.rows.item(i, i) as mshtml.IHTMLTableRow);
                if (cols > result)
                {
                    result = cols;
                }
            }

            return result;
        }

        private static int CountTableRowColumns(mshtml.IHTMLTableRow row)
        {
            int result = 0;
            for (int i = 0; i < row.cells.length; i++)
            {
                mshtml.IHTMLTableCell cell = (mshtml.IHTMLTableCell)row.cells.item(i, i);
                // A colSpan below 1 still counts as one column, so cells with colspans 2 and 0
                // give 3.
                result += Math.Max(1, cell.colSpan);
            }

            return result;
        }

    }
}
