/*
 * Shows, in a read-only grid, a table that GlobalAttributesOverwriteController computes for the
 * current project, with attribute cells in bold and page cells carrying a tooltip. OnLoad builds
 * the table under a cancellable progress display, and the form closes at once if that is cancelled
 * or yields no table. The tooltip, formatting and double-click handlers all read grid values back
 * through cellAt. A double click on a page cell whose ID parses as an integer stores that ID and
 * ends the dialog with OK.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main.ContentOperations.General;

namespace NorvoFen.Main.Attributes
{
    /// <summary>
    /// Which pages set their own value of an attribute ("Seitenbezogene Attribute"): one row per
    /// attribute, its pages beside it (<see cref="GlobalAttributesOverwriteController"/>). A double
    /// click on a page closes the form with that page in <see cref="WantGotoPageID"/>.
    /// </summary>
    public sealed class AttributeOverwritesForm : Form
    {
        /// <summary>
        /// The grid is read-only with single-cell selection, and rows cannot be added or deleted,
        /// so every row comes from the bound table.
        /// </summary>
        private readonly DataGridView _grid;

        public AttributeOverwritesForm()
        {
            Text = "Seitenbezogene Attribute";
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(760, 420);

            _grid = new DataGridView
            {
                Location = new Point(12, 12),
                Size = new Size(736, 360),
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.CellSelect,
                MultiSelect = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells,
                ShowCellToolTips = true,
                BackgroundColor = SystemColors.Window
            };
            // Attribute cells get no tooltip; only page cells show the text the controller put
            // into Cell.ToolTip.
            _grid.CellToolTipTextNeeded += (_, e) =>
            {
                if (cellAt(e.RowIndex, e.ColumnIndex) is { IsAttribute: false } cell) e.ToolTipText = cell.ToolTip;
            };
            // A new bold font based on the grid's font is assigned each time an attribute cell is
            // formatted.
            _grid.CellFormatting += (_, e) =>
            {
                if (cellAt(e.RowIndex, e.ColumnIndex) is { IsAttribute: true })
                    e.CellStyle.Font = new Font(_grid.Font, FontStyle.Bold);
            };
            _grid.CellDoubleClick += (_, e) =>
            {
                // The page ID is held as text and parsed with the invariant culture; text that is
                // not an integer leaves the form open and WantGotoPageID unchanged.
                if (cellAt(e.RowIndex, e.ColumnIndex) is { IsAttribute: false } cell &&
                    int.TryParse(cell.IDOrObjectID, NumberStyles.Integer, CultureInfo.InvariantCulture, out var pageID))
                {
                    WantGotoPageID = pageID;
                    // Setting DialogResult on a modal form closes it, so the caller reads
                    // WantGotoPageID after ShowDialog returns OK.
                    DialogResult = DialogResult.OK;
                }
            };

            var hintLabel = new Label
            {
                Text = "Doppelklicken Sie auf eine Seite, um zu ihr zu wechseln.",
                Location = new Point(12, 386),
                AutoSize = true,
                Anchor = AnchorStyles.Bottom | AnchorStyles.Left
            };
            var closeButton = new Button
            {
                Text = "Schließen",
                DialogResult = DialogResult.Cancel,
                Location = new Point(664, 382),
                Size = new Size(84, 26),
                Anchor = AnchorStyles.Bottom | AnchorStyles.Right
            };
            // Escape closes through the same Cancel button, which leaves WantGotoPageID at 0.
            CancelButton = closeButton;

            Controls.AddRange(new Control[] { _grid, hintLabel, closeButton });
        }

        /// <summary>The ID of the page the user chose to go to; 0 for none.</summary>
        public int WantGotoPageID { get; private set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            DataTable table = null;
            var controller = new GlobalAttributesOverwriteController(MainHost.Instance.Project);
            // The table is assigned inside the callback, so it stays null if the calculation does
            // not complete.
            var result = LongProgressHelper.Process(this, cancelable => table = controller.Calculate(cancelable));
            if (result.WasCancelled || table == null)
            {
                Close();
                return;
            }

            _grid.DataSource = table;
        }

        /// <summary>
        /// Header cells report an index of -1, and a value that is not a Cell gives null, so
        /// callers can pattern-match on the result directly.
        /// </summary>
        private GlobalAttributesOverwriteController.Cell cellAt(int rowIndex, int columnIndex)
        {
            return rowIndex >= 0 && columnIndex >= 0
                ? _grid.Rows[rowIndex].Cells[columnIndex].Value as GlobalAttributesOverwriteController.Cell
                : null;
        }
    }
}
