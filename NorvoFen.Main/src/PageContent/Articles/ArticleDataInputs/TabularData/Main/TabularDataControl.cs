/*
 * Shows and edits one tabular field of an article in a DevExpress grid. The cell data lives in a
 * shared StringObjectDictionary under a field name and is read and written only through
 * TabularDataController. SetInformation must run first: it stores the dictionary, field name and
 * article, seeds defaults for unsaved articles and builds the grid. GetInformation then writes the
 * grid's rows back. The grid always holds a hidden "Index" sort column in front of the data
 * columns, so data column i sits at absolute column index i + 1. Rows are reordered by drag and
 * drop, which rewrites the rows' floating OrderPosition values, and the configuration dialog
 * rebuilds the grid when the column structure changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using ZetaAsync;
using ZetaLongPaths;
using NorvoFen.RuntimeBase.Html;
using NorvoFen.CommonInterfaces;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Footer;
using NorvoFen.ExtendedControls.Core.Skinning.CustomDateEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomGrid;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.Main.App;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.TabularData.Customizing;
using NorvoFen.Main.PageContent.Articles.ArticleDataInputs.TabularData.Editors;
using NorvoFen.Main.PageContent.Articles.Common.DataExchange;
using EltaTor.WinForms.Common;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.TabularData;
using EltaTor.Tools;
using NorvoFen.Data;
using FormatType = DevExpress.Utils.FormatType;

namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.TabularData.Main
{
    public class TabularDataControl : DevExpressXtraUserControlBase
    {
        private MyFormFooterSimpleButton buttonMoveRowDown;
        private MyFormFooterSimpleButton buttonMoveRowUp;
        private IContainer components = null;
        private MyFormFooterSimpleButton buttonDeleteRow;
        private MyFormFooterSimpleButton buttonAddRow;
        private MyGridControl gridControl;
        private MyGridView gridView;
        private StringObjectDictionary _values;
        private string _fieldName;
        private WebArticle _article;
        private MyFormFooterSimpleButton buttonConfiguration;
        private MyFormFooterSimpleButton buttonPaste;
        public event EventHandler<EditControlValueChangedEventArgs> EditControlValueChanged;
        public event EventHandler<EditControlValueChangedEventArgs> EditControlLiveValueChanged;
        /// <summary>
        /// Upper limit on configured data columns; doBuildGrid throws a ZpMainException with the
        /// formatted resource message when more are defined, e.g. 101 columns fail before any data
        /// column is added.
        /// </summary>
        public const int MaxCols = 100;
        /// <summary>
        /// Hit information from a plain left-button press on a data row; gridView_MouseMove uses it
        /// to start a drag, and it is null whenever no drag may start.
        /// </summary>
        private GridHitInfo _downHitInfo;
        /// <summary>
        /// Colour of the drop indicator line drawn by paintForDragAndDrop; IndicatorHeight is the
        /// pen width in pixels.
        /// </summary>
        private static readonly Color IndicatorColor = DragAndDropConstants.IndicatorColor;
        private const int IndicatorHeight = 4;

        public TabularDataControl()
        {
            InitializeComponent();
            if (!DesignModeHelper.IsDesignMode)
            {
                // Grid initialisation is skipped in the designer.
                gridView.Init();
            }
        }

        #region IVisualArticleDataInput Members

        /// <summary>
        /// Requires SetInformation to have run, because the DataSource cast below only works on the
        /// BindingList built by createDataSource.
        /// </summary>
        public void GetInformation(StringObjectDictionary values, string fieldName)
        {
            var bl = (BindingList<RowWrapper>)gridControl.DataSource;

            var lrw = bl.ToList();
            // Orders a copy by Index so the stored rows follow the row indices and not the list's
            // insertion order, e.g. after a paste has appended rows.
            lrw.Sort((x, y) => x.Index.CompareTo(y.Index));

            // Writes one empty row model per grid row, which sets the stored row count; the cells
            // of each row are then stored by their 0-based position in the sorted list.
            TabularDataController.PutTabularDataRows(_values, _fieldName, lrw.Select(_ => new TabularDataRowModel()));

            int i = 0;
            foreach (RowWrapper rw in lrw)
            {
                TabularDataController.PutTabularDataCells(_values, _fieldName, rw.RowCells, i++);
            }

            // When the caller passes a different dictionary, the data just written into the
            // control's own dictionary must also reach the caller's; only keys that
            // TabularDataController.Matters accepts for this field are copied, overwriting any
            // existing entries.
            if (_values != values)
            {
                // ensure keys and column names are copied to our result values
                string[] keys = _values.Keys.ToArray();
                foreach (string experimentKey in keys)
                {
                    if (TabularDataController.Matters(fieldName, experimentKey))
                    {
                        values[experimentKey] = _values[experimentKey];
                    }
                }
            }
        }

        /// <summary>
        /// Entry point that binds the control to a field; it rebuilds the whole grid, so calling it
        /// again discards unsaved grid edits unless GetInformation ran first.
        /// </summary>
        public void SetInformation(StringObjectDictionary values, string fieldName, WebArticle article)
        {
            _values = values;
            _fieldName = fieldName;
            _article = article;

            if (_article.ID <= 0) // is optimization for >performance<:
            {
                // Looks up the field definition whose name equals the field name, ignoring case; a
                // missing style or definition passes null to GetTabularDataDefaults.
                var defaults =
                    TabularDataController.GetTabularDataDefaults(
                        _article.ArticleStyle?
                            .FieldDefinitions.GetAllFlat()?
                            .FirstOrDefault(fd => fd.Name.EqualsNoCase(_fieldName))?.Defaults);

                TabularDataController.PutTabularData(_values, _fieldName, defaults);
                // Columns are written separately and only when the defaults define at least one
                // column.
                if ((defaults?.Columns != null) && (defaults.Columns.Length > 0))
                {
                    TabularDataController.PutTabularDataColumns(_values, _fieldName, defaults.Columns);
                }
            }

            buildGrid();
            PerformUpdateUI();

            // hide configuration button if individual flag defines this:
            var myFieldDefinition =
                article.ArticleStyle?.FieldDefinitions.GetAllFlat()?
                    .FirstOrDefault(fd => fd.Name.EqualsNoCase(fieldName)) as WebStyleFieldDefinitionTabularData;
            // The button is hidden only when a tabular field definition exists and all three of
            // its editors are switched off; otherwise its visibility is left unchanged.
            if ((myFieldDefinition != null)
                && !(myFieldDefinition.ColumnStructureEditorVisible
                     || myFieldDefinition.TableStylesEditorVisible
                     || myFieldDefinition.TableHtmlAttributesEditorVisible))
            {
                buttonConfiguration.Visible = false;
            }
        }
        #endregion

        #region Build Grid

        /// <summary>
        /// The order matters: stale drag state is cleared, columns are created before the data
        /// source is bound, and the placeholder check reads the same column models.
        /// </summary>
        private void buildGrid()
        {
            resetDragAndDrop();
            doBuildGrid();
            gridControl.DataSource = createDataSource();
            showHideEmptyPlaceholder();
        }

        /// <summary>
        /// When no columns are configured, a placeholder docked over the whole control replaces the
        /// grid; its link opens the configuration dialog.
        /// </summary>
        private void showHideEmptyPlaceholder()
        {
            TabularDataColumnModel[] cols = TabularDataController.GetTabularDataColumns(_values, _fieldName);
            if (cols.Length == 0)
            {
                // The placeholder is found by exact type among the child controls, so it is
                // created once and reused by later rebuilds.
                var emptyControl =
                    (TabularDataEmptyControl)
                    Controls.Cast<Control>().FirstOrDefault(c => c.GetType() == typeof(TabularDataEmptyControl));
                if (emptyControl == null)
                {
                    emptyControl = new TabularDataEmptyControl {Dock = DockStyle.Fill};
                    emptyControl.LinkClicked += (a, b) => buttonConfiguration_Click(null, null);
                    Controls.Add(emptyControl);
                }

                emptyControl.Visible = true;
                emptyControl.BringToFront();
            }
            else
            {
                var emptyControl =
                    (TabularDataEmptyControl)
                    Controls.Cast<Control>().FirstOrDefault(c => c.GetType() == typeof(TabularDataEmptyControl));
                // With columns present, the placeholder is only hidden and stays in Controls for
                // reuse.
                if (emptyControl != null) emptyControl.Visible = false;
            }
        }

        /// <summary>
        /// Removes all editors, columns and sorting and unbinds the data before adding the new
        /// columns, so no column refers to a repository item from an earlier build.
        /// </summary>
        private void doBuildGrid()
        {
            gridControl.RepositoryItems.Clear();
            gridView.Columns.Clear();
            gridView.SortInfo.ClearSorting();
            gridView.SortInfo.Clear();
            gridControl.DataSource = null;

            // The hidden sort column is added first and therefore always has absolute index 0; the
            // other handlers subtract 1 or start at column 1 because of it.
            gridView.Columns.Add(createInvisibleSortColumn());

            TabularDataColumnModel[]cols = TabularDataController.GetTabularDataColumns(_values, _fieldName);

            if (cols.Length > MaxCols)
                throw new ZpMainException(string.Format(Properties.Resources.MaxCols, MaxCols));
            int i = 0;
            foreach (TabularDataColumnModel col in cols)
            {
                // The field name comes from the array position (C0, C1, ...), while the on-screen
                // position comes from col.Index; e.g. the third model gets FieldName "C2".
                GridColumn dxCol = doCreateColumn(col, i);

                gridView.Columns.Add(dxCol);
                i++;
            }
        }

        /// <summary>
        /// Renumbers OrderPosition to 0..n-1 in the grid's current visual order, which turns the
        /// fractional values left by moveRow back into whole numbers; e.g. positions 0, 0.5, 1
        /// become 0, 1, 2.
        /// </summary>
        private void applyVisualSortOrderToData()
        {
            // after resorting of a column adjust order position information on underlying data:
            for (int i = 0; i < gridView.DataRowCount; i++)
            {
                IOrderPositionFloat item = (IOrderPositionFloat) gridView.GetRow(i);
                item.OrderPosition = i;
            }
        }

        /// <summary>
        /// Hidden column bound to "Index" with an ascending sort at SortIndex 0, so rows are shown
        /// in index order even though no sort column is visible.
        /// </summary>
        private static GridColumn createInvisibleSortColumn()
        {
            return new GridColumn
            {
                Caption = "Index",
                FieldName = "Index",
                Visible = false,
                VisibleIndex = -1,
                SortOrder = DevExpress.Data.ColumnSortOrder.Ascending,
                SortIndex = 0,
                SortMode = ColumnSortMode.Default,
            };
        }

        /// <summary>
        /// Builds a visible grid column for one model and picks its editor from the model's real
        /// type; the model is kept in Tag for gridView_CustomColumnSort.
        /// </summary>
        private GridColumn doCreateColumn(TabularDataColumnModel col, int index)
        {
            var gridColumn = new GridColumn
            {
                Caption = col.Name,
                FieldName = $"C{index}",
                Visible = true,
                VisibleIndex = col.Index,
                Tag = col,
            };

            gridColumn.OptionsColumn.AllowSort = DefaultBoolean.True;

            gridColumn.AppearanceCell.Font = ProducerSkinManager.Instance.Common.DialogNormalControlFont;
            gridColumn.AppearanceHeader.Font = ProducerSkinManager.Instance.Common.DialogNormalControlFont;

            switch (col.GetRealType())
            {
                case TabularDataColumnType.Text:
                    // Multi-line text uses a memo editor, and row auto height is switched on for
                    // the whole view so tall cells are not clipped.
                    if (col.MultiLine)
                    {
                        var memEdit = new RepositoryItemMemoEdit {AutoHeight = true};
                        gridControl.RepositoryItems.Add(memEdit);
                        gridColumn.ColumnEdit = memEdit;

                        gridView.OptionsView.RowAutoHeight = true;
                    }
                    else
                    {
                        var texEdit = new RepositoryItemTextEdit {AutoHeight = true};
                        gridControl.RepositoryItems.Add(texEdit);
                        gridColumn.ColumnEdit = texEdit;
                    }
                    break;
                case TabularDataColumnType.Integer:
                    // IsFloatValue = false limits the spin editor to whole numbers.
                    RepositoryItemSpinEdit spinEdit = new RepositoryItemSpinEdit {AutoHeight = true, IsFloatValue = false};
                    gridControl.RepositoryItems.Add(spinEdit);
                    gridColumn.ColumnEdit = spinEdit;
                    break;
                case TabularDataColumnType.List:
                    // HideTextEditor prevents free typing, so a cell can only take one of the
                    // column's list values.
                    var cbEdit = new RepositoryItemComboBox
                    {
                        AutoHeight = true,
                        TextEditStyle = TextEditStyles.HideTextEditor,
                        DropDownRows = 20
                    };
                    cbEdit.Items.AddRange(col.GetListValues().Cast<object>().ToArray());
                    gridControl.RepositoryItems.Add(cbEdit);
                    gridColumn.ColumnEdit = cbEdit;
                    break;
                case TabularDataColumnType.Date:
                    // Date columns use the fixed dd.MM.yyyy pattern with the de-DE culture for
                    // display, editing and the input mask alike, so all three show the same text;
                    // the name is made unique with the current tick count.
                    var dateEdit = new RepositoryItemMyDateEdit
                    {
                        AutoHeight = false,
                        Name = "riDate" + DateTime.Now.Ticks
                    };

                    gridColumn.DisplayFormat.FormatType = FormatType.DateTime;
                    gridColumn.DisplayFormat.FormatString = "dd.MM.yyyy";
                    gridColumn.DisplayFormat.Format = new CultureInfo("de-DE");

                    dateEdit.DisplayFormat.FormatType = FormatType.DateTime;
                    dateEdit.DisplayFormat.FormatString = "dd.MM.yyyy";
                    dateEdit.DisplayFormat.Format = new CultureInfo("de-DE");

                    dateEdit.EditFormat.FormatType = FormatType.DateTime;
                    dateEdit.EditFormat.FormatString = "dd.MM.yyyy";
                    dateEdit.EditFormat.Format = new CultureInfo("de-DE");

                    dateEdit.EditMask = "dd.MM.yyyy";
                    dateEdit.Mask.MaskType = MaskType.DateTime;
                    dateEdit.Mask.EditMask = "dd.MM.yyyy";
                    dateEdit.Mask.UseMaskAsDisplayFormat = true;

                    gridControl.RepositoryItems.Add(dateEdit);
                    gridColumn.ColumnEdit = dateEdit;
                    break;
                case TabularDataColumnType.HtmlText:
                    var wysiwygEdit = new RepositoryItemWysiwygInDialogEdit
                    {
                        Name = "riWysiwyg" + DateTime.Now.Ticks,
                    };
                    gridControl.RepositoryItems.Add(wysiwygEdit);
                    gridColumn.ColumnEdit = wysiwygEdit;
                    break;
                default:
                    // An unknown column type throws and aborts the whole grid build.
                    throw new ArgumentOutOfRangeException();
            }

            return gridColumn;
        }

        /// <summary>
        /// Wraps each stored row i with all column models, its own cells and its position i as the
        /// index; the list allows adding so the grid's new item row can create rows.
        /// </summary>
        private IBindingList createDataSource()
        {
            TabularDataRowModel[] rows = TabularDataController.GetTabularDataRows(_values, _fieldName);
            TabularDataColumnModel[] cols = TabularDataController.GetTabularDataColumns(_values, _fieldName);

            var result = new BindingList<RowWrapper>
            {
                AllowEdit = true,
                AllowNew = true,
                AllowRemove = true,
                RaiseListChangedEvents = true
            };
            result.AddingNew += allCells_AddingNew;
            result.ListChanged += allCells_ListChanged;

            for (int i = 0; i < rows.Length; i++)
            {
                TabularDataCellModel[] cells = TabularDataController.GetTabularDataCells(_values, _fieldName, i);
                result.Add(new RowWrapper(cols, cells, i));
            }

            return result;
        }

        private void allCells_ListChanged(object sender, ListChangedEventArgs e)
        {
        }

        private void allCells_AddingNew(object sender, AddingNewEventArgs e)
        {
        }

        /// <summary>
        /// A new row gets the current tick count, a value far larger than the small whole numbers
        /// applyVisualSortOrderToData assigns, so it compares after all existing rows until the
        /// next renumbering.
        /// </summary>
        private void gridView_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            IOrderPositionFloat nr = (IOrderPositionFloat)gridView.GetRow(e.RowHandle);
            nr.OrderPosition = DateTime.Now.Ticks;
        }

        #endregion

        #region Other

        /// <summary>
        /// Does nothing in the designer or while the application exits. Add needs at least one data
        /// column besides the hidden sort column, delete needs a selection, and the move buttons
        /// need both plus a row above or below; e.g. with 3 rows and focus on handle 2, "down" is
        /// disabled.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (!DesignModeHelper.IsDesignMode && !MainHost.Instance.IsExiting)
            {
                if (UuiController.ShouldProcess(information))
                {
                    base.DoUpdateUI(information);

                    buttonAddRow.Enabled = gridView.Columns.Count > 1;
                    buttonDeleteRow.Enabled = gridView.SelectedRowsCount > 0;

                    buttonMoveRowUp.Enabled = buttonAddRow.Enabled && buttonDeleteRow.Enabled && (gridView.FocusedRowHandle > 0);
                    buttonMoveRowDown.Enabled = buttonAddRow.Enabled && buttonDeleteRow.Enabled && (gridView.FocusedRowHandle < gridView.DataRowCount - 1);
                }
            }
        }

        private void updatePasteButton()
        {
            // Shown only when data columns exist and the clipboard currently holds tabular data;
            // it is refreshed on load and whenever the application is activated again.
            buttonPaste.Visible = (gridView.Columns.Count > 1) && TabularDataFromClipboardFetcher.IsTabularDataOnClipboard;
        }

        private void buttonAddRow_Click(object sender, EventArgs e)
        {
            gridView.GridControl.Select();
            gridView.GridControl.Focus();
            gridView.AddNewRow();
            gridView.GridControl.Focus();
            gridView.FocusedRowHandle = gridView.RowCount;
            // Columns[1] is the first data column, because index 0 is the hidden sort column.
            gridView.FocusedColumn = gridView.Columns[1];

            gridView.ShowEditor();
        }

        private void buttonDeleteRow_Click(object sender, EventArgs e)
        {
            gridView.GridControl.Focus();
            // Deletes only the first selected row; the button is enabled only with a selection, so
            // index 0 exists.
            gridView.DeleteRow(gridView.GetSelectedRows()[0]);
        }

        private void gridControl_Paint(object sender, PaintEventArgs e)
        {
            paintForDragAndDrop((GridControl) sender, e.Graphics);
        }

        private void gridView_FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e)
        {
            PerformUpdateUI();
        }

        private void gridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            PerformUpdateUI();
        }

        private void gridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            PerformUpdateUI();
        }

        private void currentActivateApp(object sender, ActivateAppEventArgs args)
        {
            // The clipboard may have changed while another application was active, so the paste
            // button is re-evaluated on activation.
            if (args.Activated) updatePasteButton();
        }

        #endregion

        private void TabularDataControl_Load(object sender, EventArgs e)
        {
            if (!DesignModeHelper.IsDesignMode)
            {
                MainHost.Instance.ActivateApp.Add(currentActivateApp, true);//<! needed for enabling or disabling of 'paste' button that indicates if clipboard-data is availble
                PerformUpdateUI();
                updatePasteButton();
            }
        }

        private void gridView_InvalidRowException(object sender, InvalidRowExceptionEventArgs e)
        {
            // Suppresses the grid's own handling of invalid rows, so the user sees no error
            // message.
            e.ExceptionMode = ExceptionMode.NoAction;
        }

        private void gridView_CustomDrawColumnHeader(object sender, ColumnHeaderCustomDrawEventArgs e)
        {
            // Headers are always drawn in the normal state, with no hot or pressed look.
            e.Info.State = DevExpress.Utils.Drawing.ObjectState.Normal;
        }

        private void buttonPaste_Click(object sender, EventArgs e)
        {
            using (new WaitCursor(this))
            {
                var table = TabularDataFromClipboardFetcher.GetTabularDataFromClipboard();
                // Nothing happens when the clipboard holds no usable table.
                if (table == null) return;

                BindingList<RowWrapper> bl = (BindingList<RowWrapper>)gridControl.DataSource;

                TabularDataColumnModel[] cols = TabularDataController.GetTabularDataColumns(_values, _fieldName);

                foreach (DataRow dataRow in table.AsEnumerable())
                {
                    var rowCells = new List<TabularDataCellModel>();
                    // Each pasted row gets exactly one cell per configured column: extra clipboard
                    // columns are dropped and missing ones become empty cells; e.g. with 3
                    // columns, a row of 2 values gets an empty third cell and a row of 5 loses its
                    // last 2.
                    for (int i = 0; i < cols.Length; i++)
                    {
                        rowCells.Add((i < dataRow.Table.Columns.Count)
                            ? new TabularDataCellModel {Value = DBHelper.ReadFieldString(dataRow[i])}
                            : new TabularDataCellModel());
                    }
                    // Pasted rows are appended with the current list count as their index, so they
                    // follow the existing rows.
                    bl.Add(new RowWrapper(cols, rowCells.ToArray(), bl.Count));
                }

                // Re-binding and refreshing makes the grid show the rows added directly to the
                // list.
                gridControl.DataSource = bl;
                gridView.RefreshData();

                // update UI of datagrid and buttons:
                PerformUpdateUI();
            }
        }

        /// <summary>
        /// Opens the configuration dialog on the shared dictionary; after OK, the data written by
        /// the dialog is applied and the grid is rebuilt only when the structure changed.
        /// </summary>
        private void buttonConfiguration_Click(object sender, EventArgs e)
        {
            using (var form = new TabularConfigurationForm())
            {
                form.SetInformation(_values, _fieldName, _article);
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    bool hasChangedStructure = form.HasChangedStructure;
                    if (hasChangedStructure)
                    {
                        // Before the dialog's result is applied, the grid's current rows are saved
                        // into the dictionary and the control is re-bound, so cell edits made in
                        // the grid are not lost by the rebuild.
                        GetInformation(_values, _fieldName);
                        SetInformation(_values, _fieldName, _article);
                    }
                    form.GetInformation(_values, _fieldName);
                    if (hasChangedStructure)
                    {
                        buildGrid();
                        PerformUpdateUI();
                    }
                }
            }
        }

        /// <summary>
        /// After the user re-sorts by a column, the new visual order is stored in OrderPosition.
        /// </summary>
        private void gridView_EndSorting(object sender, EventArgs e)
        {
            applyVisualSortOrderToData();
        }

        /// <summary>
        /// After a row edit is committed, positions are renumbered, which also replaces the large
        /// tick value given to a new row.
        /// </summary>
        private void gridView_RowUpdated(object sender, RowObjectEventArgs e)
        {
            applyVisualSortOrderToData();
        }

        /// <summary>
        /// Only HtmlText columns get a custom comparison; all other types use the grid's default
        /// sort.
        /// </summary>
        private void gridView_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
        {
            TabularDataColumnModel col = (TabularDataColumnModel)e.Column.Tag;

            if (col.GetRealType() == TabularDataColumnType.HtmlText)
            {
                var row1 = (RowWrapper)e.RowObject1;
                var row2 = (RowWrapper)e.RowObject2;
                // AbsoluteIndex minus 1 skips the hidden sort column to reach the matching cell.
                var cell1 = row1.RowCells[e.Column.AbsoluteIndex - 1];
                var cell2 = row2.RowCells[e.Column.AbsoluteIndex - 1];

                e.Result = compareHtml(cell1.Value?.ToString(), cell2.Value?.ToString());
                e.Handled = true;
            }
        }

        /// <summary>
        /// Blank values, including whitespace-only ones, sort before any content; otherwise the
        /// text without HTML markup is compared ordinally, ignoring case. E.g. "" against
        /// "&lt;b&gt;a&lt;/b&gt;" gives -1, and "&lt;b&gt;B&lt;/b&gt;" against "a" compares "B"
        /// with "a" and gives a positive result.
        /// </summary>
        private static int compareHtml(string v1, string v2)
        {
            bool isV1Null = string.IsNullOrWhiteSpace(v1);
            bool isV2Null = string.IsNullOrWhiteSpace(v2);
            if (isV1Null)
            {
                if (isV2Null) return 0; // rows are alike
                return -1; // first row not how it should be: place it always to top
            }
            if (isV2Null) return 1; // second row not how it should be: place it always to top

            // if both rows have useful value: sort by comparing content:
            string plain1 = ProducerHtmlHelper.ConvertHtmlToPlainText(v1);
            string plain2 = ProducerHtmlHelper.ConvertHtmlToPlainText(v2);
            return string.Compare(plain1, plain2, StringComparison.OrdinalIgnoreCase);
        }

        #region Suche ...

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the grid above a row of 26-pixel footer buttons, add, delete, paste and the
        /// hidden move buttons at the left and configuration at the right, and wires every grid,
        /// drag and button event this class handles.
        /// </summary>
        private void InitializeComponent()
        {
            var componentResourceManager = new ComponentResourceManager(typeof(TabularDataControl));
            buttonMoveRowDown = new MyFormFooterSimpleButton();
            buttonMoveRowUp = new MyFormFooterSimpleButton();
            buttonDeleteRow = new MyFormFooterSimpleButton();
            buttonAddRow = new MyFormFooterSimpleButton();
            gridControl = new MyGridControl();
            gridView = new MyGridView();
            buttonConfiguration = new MyFormFooterSimpleButton();
            buttonPaste = new MyFormFooterSimpleButton();
            ((ISupportInitialize)gridControl).BeginInit();
            ((ISupportInitialize)gridView).BeginInit();
            SuspendLayout();
            // 
            // buttonMoveRowDown
            // 
            buttonMoveRowDown.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            buttonMoveRowDown.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
            buttonMoveRowDown.Appearance.Options.UseFont = true;
            buttonMoveRowDown.ImageOptions.AllowGlyphSkinning = DefaultBoolean.True;
            buttonMoveRowDown.ImageOptions.Location = ImageLocation.MiddleCenter;
            buttonMoveRowDown.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)componentResourceManager.GetObject("buttonMoveRowDown.ImageOptions.SvgImage");
            buttonMoveRowDown.InternalCaptionOffset = new Point(0, 0);
            buttonMoveRowDown.InternalImageOffset = new Point(0, 0);
            buttonMoveRowDown.Location = new Point(129, 251);
            buttonMoveRowDown.Name = "buttonMoveRowDown";
            buttonMoveRowDown.ShowFocusRectangle = DefaultBoolean.False;
            buttonMoveRowDown.Size = new Size(26, 26);
            buttonMoveRowDown.TabIndex = 5;
            buttonMoveRowDown.TabStop = false;
            buttonMoveRowDown.ToolTip = "Zeile nach unten";
            buttonMoveRowDown.Visible = false;
            // 
            // buttonMoveRowUp
            // 
            buttonMoveRowUp.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            buttonMoveRowUp.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
            buttonMoveRowUp.Appearance.Options.UseFont = true;
            buttonMoveRowUp.ImageOptions.AllowGlyphSkinning = DefaultBoolean.True;
            buttonMoveRowUp.ImageOptions.Location = ImageLocation.MiddleCenter;
            buttonMoveRowUp.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)componentResourceManager.GetObject("buttonMoveRowUp.ImageOptions.SvgImage");
            buttonMoveRowUp.InternalCaptionOffset = new Point(0, 0);
            buttonMoveRowUp.InternalImageOffset = new Point(0, 0);
            buttonMoveRowUp.Location = new Point(100, 251);
            buttonMoveRowUp.Name = "buttonMoveRowUp";
            buttonMoveRowUp.ShowFocusRectangle = DefaultBoolean.False;
            buttonMoveRowUp.Size = new Size(26, 26);
            buttonMoveRowUp.TabIndex = 4;
            buttonMoveRowUp.TabStop = false;
            buttonMoveRowUp.ToolTip = "Zeile nach oben";
            buttonMoveRowUp.Visible = false;
            // 
            // buttonDeleteRow
            // 
            buttonDeleteRow.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            buttonDeleteRow.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
            buttonDeleteRow.Appearance.Options.UseFont = true;
            buttonDeleteRow.ImageOptions.AllowGlyphSkinning = DefaultBoolean.True;
            buttonDeleteRow.ImageOptions.Location = ImageLocation.MiddleCenter;
            buttonDeleteRow.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)componentResourceManager.GetObject("buttonDeleteRow.ImageOptions.SvgImage");
            buttonDeleteRow.InternalCaptionOffset = new Point(0, 0);
            buttonDeleteRow.InternalImageOffset = new Point(0, 0);
            buttonDeleteRow.Location = new Point(29, 251);
            buttonDeleteRow.Name = "buttonDeleteRow";
            buttonDeleteRow.ShowFocusRectangle = DefaultBoolean.False;
            buttonDeleteRow.Size = new Size(26, 26);
            buttonDeleteRow.TabIndex = 2;
            buttonDeleteRow.TabStop = false;
            buttonDeleteRow.ToolTip = "Zeile löschen";
            buttonDeleteRow.Click += buttonDeleteRow_Click;
            // 
            // buttonAddRow
            // 
            buttonAddRow.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            buttonAddRow.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
            buttonAddRow.Appearance.Options.UseFont = true;
            buttonAddRow.ImageOptions.AllowGlyphSkinning = DefaultBoolean.True;
            buttonAddRow.ImageOptions.Location = ImageLocation.MiddleCenter;
            buttonAddRow.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)componentResourceManager.GetObject("buttonAddRow.ImageOptions.SvgImage");
            buttonAddRow.InternalCaptionOffset = new Point(0, 0);
            buttonAddRow.InternalImageOffset = new Point(0, 0);
            buttonAddRow.Location = new Point(0, 251);
            buttonAddRow.Name = "buttonAddRow";
            buttonAddRow.ShowFocusRectangle = DefaultBoolean.False;
            buttonAddRow.Size = new Size(26, 26);
            buttonAddRow.TabIndex = 1;
            buttonAddRow.TabStop = false;
            buttonAddRow.ToolTip = "Neue Zeile";
            buttonAddRow.Click += buttonAddRow_Click;
            // 
            // gridControl
            // 
            gridControl.AllowDrop = true;
            gridControl.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            gridControl.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            gridControl.Location = new Point(0, 0);
            gridControl.MainView = gridView;
            gridControl.Name = "gridControl";
            gridControl.Size = new Size(380, 244);
            gridControl.TabIndex = 0;
            gridControl.ViewCollection.AddRange(new BaseView[] { gridView });
            gridControl.Paint += gridControl_Paint;
            gridControl.DragDrop += gridControl_DragDrop;
            gridControl.DragOver += gridControl_DragOver;
            gridControl.DragLeave += gridControl_DragLeave;
            // 
            // gridView
            // 
            gridView.Appearance.Empty.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            gridView.Appearance.EvenRow.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            gridView.Appearance.FocusedCell.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            gridView.Appearance.FocusedRow.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            gridView.Appearance.GroupPanel.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            gridView.Appearance.GroupRow.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            gridView.Appearance.HeaderPanel.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            gridView.Appearance.OddRow.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            gridView.Appearance.Row.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            gridView.Appearance.SelectedRow.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            gridView.EmptyText = "Keine Elemente";
            gridView.FocusRectStyle = DrawFocusRectStyle.None;
            gridView.GridControl = gridControl;
            gridView.GroupFormat = "[#image]{1} {2}";
            gridView.Name = "gridView";
            gridView.OptionsBehavior.AllowIncrementalSearch = true;
            gridView.OptionsBehavior.AutoExpandAllGroups = true;
            gridView.OptionsBehavior.AutoPopulateColumns = false;
            gridView.OptionsCustomization.AllowColumnMoving = false;
            gridView.OptionsCustomization.AllowColumnResizing = false;
            gridView.OptionsCustomization.AllowFilter = false;
            gridView.OptionsCustomization.AllowGroup = false;
            gridView.OptionsCustomization.AllowQuickHideColumns = false;
            gridView.OptionsDetail.EnableMasterViewMode = false;
            gridView.OptionsMenu.EnableColumnMenu = false;
            gridView.OptionsNavigation.AutoFocusNewRow = true;
            gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            gridView.OptionsSelection.EnableAppearanceHideSelection = false;
            gridView.OptionsView.EnableAppearanceEvenRow = true;
            gridView.OptionsView.EnableAppearanceOddRow = true;
            gridView.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.Hidden;
            gridView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            gridView.OptionsView.ShowGroupPanel = false;
            gridView.OptionsView.ShowHorizontalLines = DefaultBoolean.False;
            gridView.OptionsView.ShowVerticalLines = DefaultBoolean.False;
            gridView.CustomDrawColumnHeader += gridView_CustomDrawColumnHeader;
            gridView.SelectionChanged += gridView_SelectionChanged;
            gridView.InitNewRow += gridView_InitNewRow;
            gridView.EndSorting += gridView_EndSorting;
            gridView.FocusedRowChanged += gridView_FocusedRowChanged;
            gridView.FocusedColumnChanged += gridView_FocusedColumnChanged;
            gridView.InvalidRowException += gridView_InvalidRowException;
            gridView.RowUpdated += gridView_RowUpdated;
            gridView.CustomColumnSort += gridView_CustomColumnSort;
            gridView.MouseDown += gridView_MouseDown;
            gridView.MouseMove += gridView_MouseMove;
            // 
            // buttonConfiguration
            // 
            buttonConfiguration.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            buttonConfiguration.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
            buttonConfiguration.Appearance.Options.UseFont = true;
            buttonConfiguration.ImageOptions.AllowGlyphSkinning = DefaultBoolean.True;
            buttonConfiguration.ImageOptions.Location = ImageLocation.MiddleCenter;
            buttonConfiguration.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)componentResourceManager.GetObject("buttonConfiguration.ImageOptions.SvgImage");
            buttonConfiguration.InternalCaptionOffset = new Point(0, 0);
            buttonConfiguration.InternalImageOffset = new Point(0, 0);
            buttonConfiguration.Location = new Point(354, 251);
            buttonConfiguration.Name = "buttonConfiguration";
            buttonConfiguration.ShowFocusRectangle = DefaultBoolean.False;
            buttonConfiguration.Size = new Size(26, 26);
            buttonConfiguration.TabIndex = 6;
            buttonConfiguration.TabStop = false;
            buttonConfiguration.ToolTip = "Konfiguration";
            buttonConfiguration.Click += buttonConfiguration_Click;
            // 
            // buttonPaste
            // 
            buttonPaste.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            buttonPaste.Appearance.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Pixel);
            buttonPaste.Appearance.Options.UseFont = true;
            buttonPaste.ImageOptions.AllowGlyphSkinning = DefaultBoolean.True;
            buttonPaste.ImageOptions.Location = ImageLocation.MiddleCenter;
            buttonPaste.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)componentResourceManager.GetObject("buttonPaste.ImageOptions.SvgImage");
            buttonPaste.InternalCaptionOffset = new Point(0, 0);
            buttonPaste.InternalImageOffset = new Point(0, 0);
            buttonPaste.Location = new Point(58, 251);
            buttonPaste.Name = "buttonPaste";
            buttonPaste.ShowFocusRectangle = DefaultBoolean.False;
            buttonPaste.Size = new Size(26, 26);
            buttonPaste.TabIndex = 3;
            buttonPaste.TabStop = false;
            buttonPaste.ToolTip = "Aus Zwischenablage einfügen";
            buttonPaste.Click += buttonPaste_Click;
            // 
            // TabularDataControl
            // 
            Appearance.BackColor = Color.Transparent;
            Appearance.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseForeColor = true;
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(buttonConfiguration);
            Controls.Add(buttonPaste);
            Controls.Add(gridControl);
            Controls.Add(buttonMoveRowDown);
            Controls.Add(buttonMoveRowUp);
            Controls.Add(buttonAddRow);
            Controls.Add(buttonDeleteRow);
            Name = "TabularDataControl";
            Size = new Size(380, 277);
            Load += TabularDataControl_Load;
            ((ISupportInitialize)gridControl).EndInit();
            ((ISupportInitialize)gridView).EndInit();
            ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Clears the previous hit first, so a press outside a data row cannot start a drag with
        /// stale information.
        /// </summary>
        private void gridView_MouseDown(object sender, MouseEventArgs e)
        {
            GridView view = (GridView) sender;
            // Store information about the row clicked.
            _downHitInfo = null;

            GridHitInfo hitInfo = view.CalcHitInfo(new Point(e.X, e.Y));
            // Verify the left mouse button is pressed and the mouse if over a data row.
            if ((Control.ModifierKeys == Keys.None) && (e.Button == MouseButtons.Left) && hitInfo.InRow &&
                (hitInfo.RowHandle != GridControl.NewItemRowHandle))
            {
                // Only a left click without modifier keys on a real data row, not the new item
                // row, can start a drag; clicks with modifiers keep their normal selection
                // behaviour.
                _downHitInfo = hitInfo;
            }
        }

        /// <summary>
        /// Starts a drag once the pointer leaves a rectangle of the system drag size centred on the
        /// press point, so small jitters while clicking do not start one.
        /// </summary>
        private void gridView_MouseMove(object sender, MouseEventArgs e)
        {
            // If the left mouse button is pressed, determine whether it moves over the drag and drop threshold.
            GridView view = (GridView)sender;

            if (e.Button == MouseButtons.Left && _downHitInfo != null)
            {
                Size dragSize = SystemInformation.DragSize;
                Rectangle dragRect =
                    new Rectangle(
                        new Point(_downHitInfo.HitPoint.X - dragSize.Width / 2,
                            _downHitInfo.HitPoint.Y - dragSize.Height / 2),
                        dragSize);
                if (!dragRect.Contains(new Point(e.X, e.Y)))
                {
                    // Create data to drag. It can be of any type.
                    var data = _downHitInfo;
                    // Start dragging. 
                    view.GridControl.DoDragDrop(data, DragDropEffects.All);
                    _downHitInfo = null;
                }
            }
        }

        /// <summary>
        /// Accepts only drags whose payload is a GridHitInfo, which is what gridView_MouseMove
        /// sends, and updates the drop indicator position on every move.
        /// </summary>
        private void gridControl_DragOver(object sender, DragEventArgs e)
        {
            // Test whether the data to be dragged is of proper type.
            if (e.Data.GetDataPresent(typeof(GridHitInfo)))
            {
                GridHitInfo dragHitInfo = e.Data.GetData(typeof(GridHitInfo)) as GridHitInfo;
                if (dragHitInfo == null)
                    return;

                GridControl grid = (GridControl)sender;
                GridView gridView = (GridView)grid.MainView;


                // Specify the drag target depending on the test result.
                var targetHitInfo = gridView.CalcHitInfo(grid.PointToClient(new Point(e.X, e.Y)));
                Trace.TraceInformation("[DRAGDROP] Hit test: „{0}“.", targetHitInfo.HitTest); // Debug

                // The indicator position is chosen by the hit: the empty area below the rows maps
                // to DataRowCount (after the last row), a header or filter button maps to -1
                // (before the first row), and anything else uses the hit row's handle.
                switch (targetHitInfo.HitTest)
                {
                    case GridHitTest.EmptyRow:
                        dropTargetRowHandle = gridView.DataRowCount;
                        break;
                    case GridHitTest.Column:
                    case GridHitTest.ColumnFilterButton:
                        dropTargetRowHandle = -1;
                        break;
                    default:
                        dropTargetRowHandle = targetHitInfo.RowHandle;
                        break;
                }

                // The drop is refused outside rows except on the header, on the dragged row
                // itself, and on the new item row.
                e.Effect = ((!targetHitInfo.InRow && (dropTargetRowHandle != -1)) ||
                            (targetHitInfo.RowHandle == dragHitInfo.RowHandle) ||
                            (targetHitInfo.RowHandle == GridControl.NewItemRowHandle))
                                ? DragDropEffects.None
                                : DragDropEffects.Move;
            }
        }

        /// <summary>
        /// Hides the indicator, then moves the dragged row behind the row under the drop point.
        /// </summary>
        private void gridControl_DragDrop(object sender, DragEventArgs e)
        {
            // Finish dragging.
            dropTargetRowHandle = -2;
            GridControl grid = (GridControl)sender;
            GridView gridView = (GridView)grid.MainView;
            GridHitInfo dragHitInfo = (GridHitInfo)e.Data.GetData(typeof(GridHitInfo));
            GridHitInfo dropHitInfo = gridView.CalcHitInfo(grid.PointToClient(new Point(e.X, e.Y)));

            int sourceRow = dragHitInfo.RowHandle;
            int targetRow = dropHitInfo.RowHandle;

            moveRow(sourceRow, targetRow);
        }

        private void gridControl_DragLeave(object sender, EventArgs e)
        {
            // -2 hides the indicator when the drag leaves the grid.
            dropTargetRowHandle = -2;
        }

        /// <summary>
        /// Drop indicator position: -2 means no indicator, -1 means before the first row, any other
        /// value is the row after which the line is drawn.
        /// </summary>
        private int _dropTargetRowHandle = -2;

        /// <summary>
        /// Each change invalidates the grid, so gridControl_Paint redraws the indicator at its new
        /// position.
        /// </summary>
        private int dropTargetRowHandle
        {
            get { return _dropTargetRowHandle; }
            set
            {
                _dropTargetRowHandle = value;
                gridControl.Invalidate();
            }
        }
        
        /// <summary>
        /// Draws the line on the top edge of the row after the target, or on the bottom edge of the
        /// target row when it is the last row or beyond. E.g. with 5 rows, target 1 draws at the
        /// top of row 2 and target 4 at the bottom of row 4; target -1 draws at the top of row 0.
        /// </summary>
        private void paintForDragAndDrop(GridControl grid, Graphics graphics)
        {
            if (dropTargetRowHandle <= -2) return;

            GridView gridView = (GridView)grid.MainView;

            bool isPastEnd = dropTargetRowHandle >= gridView.DataRowCount - 1;
            GridViewInfo info = gridView.GetViewInfo();
            GridRowInfo rowInfo = info.GetGridRowInfo(isPastEnd ? dropTargetRowHandle : dropTargetRowHandle + 1);

            // Nothing is drawn when the view has no layout information for that row handle.
            if (rowInfo == null) return;

            Point left;
            Point right;
            if (isPastEnd)
            {
                left = new Point(rowInfo.Bounds.Left, rowInfo.Bounds.Bottom - 1);
                right = new Point(rowInfo.Bounds.Right, rowInfo.Bounds.Bottom - 1);
            }
            else
            {
                left = new Point(rowInfo.Bounds.Left, rowInfo.Bounds.Top - 1);
                right = new Point(rowInfo.Bounds.Right, rowInfo.Bounds.Top - 1);
            }

            using (var pen = new Pen(IndicatorColor, IndicatorHeight))
            {
                graphics.DrawLine(pen, left, right);
            }
        }

        /// <summary>
        /// Places the source row just after the target row by giving it an OrderPosition between
        /// the target's and the next row's, then re-sorts and focuses it.
        /// </summary>
        private void moveRow(int sourceRow, int targetRow)
        {
            // Rows did not move or header was dropped:
            if ((sourceRow == targetRow) || ((sourceRow == targetRow + 1)))
                return;

            IOrderPositionFloat item = (IOrderPositionFloat)gridView.GetRow(targetRow);
            IOrderPositionFloat nextItem = (IOrderPositionFloat)gridView.GetRow(targetRow + 1);
            IOrderPositionFloat sourceItem = (IOrderPositionFloat)gridView.GetRow(sourceRow);

            // With no row at the target handle the row moves to the top, one below the first row's
            // position.
            if (item == null)
            {
                IOrderPositionFloat firstItem = (IOrderPositionFloat)gridView.GetRow(0);
                sourceItem.OrderPosition = firstItem.OrderPosition - 1;
            }
            else
            {
                if (nextItem == null)
                {
                    // When the target is the last row, the moved row goes one past it.
                    sourceItem.OrderPosition = item.OrderPosition + 1D;
                }
                else
                {
                    // The midpoint keeps the other rows untouched; e.g. dragging row 0 onto row 2
                    // with positions 0, 1, 2, 3 gives 2.5 and the order 1, 2, 0, 3.
                    sourceItem.OrderPosition = (item.OrderPosition + nextItem.OrderPosition) / 2D;
                }
            }

            // The data source and view are refreshed so the grid re-sorts with the new position
            // before the moved row is looked up again.
            gridControl.RefreshDataSource();
            gridView.RefreshData();
            gridControl.Refresh();

            int newRowHandle = findRowByOrderPosition(sourceItem.OrderPosition);
            gridView.FocusedRowHandle = newRowHandle;
            gridView.MakeRowVisible(newRowHandle);
        }

        /// <summary>
        /// Finds the visual row whose OrderPosition equals the given value within 0.001, which
        /// allows for floating-point rounding of midpoints; returns row 0 when no row matches.
        /// </summary>
        private int findRowByOrderPosition(double orderPosition)
        {
            for (int i = 0; i < gridView.RowCount; i++)
            {
                IOrderPositionFloat row = (IOrderPositionFloat)gridView.GetRow(i);
                if (Math.Abs(row.OrderPosition - orderPosition) < 0.001D) return i;
            }

            return 0;
        }

        /// <summary>
        /// Writes the backing field directly, so clearing the indicator here triggers no repaint of
        /// its own.
        /// </summary>
        private void resetDragAndDrop()
        {
            _downHitInfo = null;
            _dropTargetRowHandle = -2;
        }
    }
}
