/*
 * Shows and edits the rows of one tabular field in a DevExpress grid, building one grid column per
 * stored column model plus a hidden sort column. SetInformation keeps a reference to the caller's
 * value dictionary and fills in defaults for an article with ID <= 0. It then builds the columns
 * and binds a list of RowWrapper objects to them. GetInformation sorts the rows by Index and
 * writes the row count and each row's cells back. Rows can be reordered by drag and drop, which
 * gives the moved row an order position between its new neighbours, and rows can also be pasted
 * from the clipboard. The configuration dialog can change the column structure, after which the
 * grid is rebuilt.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

using EltaTor.Data;
using EltaTor.WinForms.Common;

using ZetaAsync;

using ZetaLongPaths;

using NorvoFen.CommonInterfaces;
using NorvoFen.Main.App;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Articles.ArticleDataInputs.TabularData.Customizing;
using NorvoFen.Main.Articles.ArticleDataInputs.TabularData.Editors;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.TabularData;
using SolsaRel.General.UIUpdating;
using SolsaRel.Skinning;
using SolsaRel.Skinning.CustomButton.Footer;
using SolsaRel.Skinning.CustomDateEdit;
using SolsaRel.Skinning.CustomGrid;
using SolsaRel.Skinning.CustomUserControl.DevExpressXtraUserControlBase;

#endregion

namespace NorvoFen.Main.Articles.ArticleDataInputs.TabularData.Main {
    public class TabularDataControl : DevExpressXtraUserControlBase {
        #region Fields

        /// <summary>
        /// Assigned, not copied, in SetInformation, so row and cell writes land in the caller's
        /// dictionary.
        /// </summary>
        private StringObjectDictionary _values;
        private string _fieldName;
        private WebArticle _article;

        /// <summary>
        /// Upper limit for data columns; doBuildGrid throws when the stored column count exceeds
        /// it.
        /// </summary>
        public const int MaxCols = 11;

        private IContainer components;
        private MyFormFooterSimpleButton buttonMoveRowDown;
        private MyFormFooterSimpleButton buttonMoveRowUp;
        private MyFormFooterSimpleButton buttonDeleteRow;
        private MyFormFooterSimpleButton buttonAddRow;
        private MyGridControl gridControl;
        private MyGridView gridView;
        private MyFormFooterSimpleButton buttonConfiguration;
        private MyFormFooterSimpleButton buttonPaste;

        private GridHitInfo _downHitInfo;
        private const int IndicatorHeight = 4;
        /// <summary>
        /// -2 means no drop indicator, -1 means a line above the first row, and any other value is
        /// the row the line is drawn after.
        /// </summary>
        private int _dropTargetRowHandle;

        #endregion

        #region Constructord

        public TabularDataControl() {
            _dropTargetRowHandle = -2;
            InitializeComponent();

            if (!DesignMode) {
                gridView.Init();
            }
        }

        #endregion

        #region Grid handling

        public void GetInformation(StringObjectDictionary values, string fieldName) {
            BindingList<RowWrapper> bindingList = (BindingList<RowWrapper>)gridControl.DataSource;
            List<RowWrapper> list = bindingList.ToList();
            // The list is sorted copied, so the grid's own binding list keeps its order.
            list.Sort((x, y) => x.Index.CompareTo(y.Index));

            // One empty row model per row only sets how many rows are stored; the cells follow
            // below, keyed by position 0, 1, 2, ….
            TabularDataController.PutTabularDataRows(
                _values,
                _fieldName,
                list.Select(d => new TabularDataRowModel()));

            int index = 0;
            foreach (RowWrapper row in list) {
                TabularDataController.PutTabularDataCells(_values, _fieldName, row.RowCells, index);
                ++index;
            }

            // When the caller passes a different dictionary, only the keys that Matters accepts
            // for this field are copied over.
            if (!ReferenceEquals(_values, values)) {
                string[] keys = _values.Keys.ToArray();
                foreach (string key in keys) {
                    if (TabularDataController.Matters(fieldName, key)) {
                        object replacementValue = _values[key];
                        values[key] = replacementValue;
                    }
                }
            }
        }

        public void SetInformation(StringObjectDictionary values, string fieldName, WebArticle article) {
            _values = values;
            _fieldName = fieldName;
            _article = article;

            // An article with ID <= 0 gets the tabular defaults from its field definition, matched
            // by name without regard to case. If no definition matches, null is passed as the
            // defaults.
            if (_article.ID <= 0) {
                TabularDataModel tdm = TabularDataController.GetTabularDataDefaults(
                    _article.ArticleStyle.FieldDefinitions.GetAllFlat().FirstOrDefault(
                        fd => fd.Name.EqualsNoCase(_fieldName))?.Defaults);

                TabularDataController.PutTabularData(_values, _fieldName, tdm);
                // Columns are put again separately, and only when the defaults contain at least
                // one.
                if (tdm.Columns != null && tdm.Columns.Length > 0) {
                    TabularDataController.PutTabularDataColumns(
                        _values,
                        _fieldName,
                        tdm.Columns);
                }
            }

            buildGrid();
            PerformUpdateUI();

            WebStyleFieldDefinitionTabularData definition
                = (WebStyleFieldDefinitionTabularData)
                    article.ArticleStyle.FieldDefinitions.GetAllFlat().FirstOrDefault(
                        fd => fd.Name.EqualsNoCase(fieldName));
            if (definition != null) {
                // The configuration button is hidden only when the definition turns off all three
                // of its editors.
                if (!definition.ColumnStructureEditorVisible && !definition.TableStylesEditorVisible
                    && !definition.TableHtmlAttributesEditorVisible) {
                    buttonConfiguration.Visible = false;
                }
            }
        }

        private void buildGrid() {
            // The order matters: doBuildGrid unbinds the data source before rebuilding the
            // columns, and the new source is bound only after the columns exist.
            resetDragAndDrop();
            doBuildGrid();
            gridControl.DataSource = createDataSource();
            showHideEmptyPlaceholder();
        }

        private void showHideEmptyPlaceholder() {
            TabularDataColumnModel[] columns = TabularDataController.GetTabularDataColumns(_values, _fieldName);
            if (columns.Length == 0) {
                // The placeholder is created once and reused; its link opens the same
                // configuration dialog as the button.
                TabularDataEmptyControl emptyControl
                    = (TabularDataEmptyControl)
                        Controls.Cast<Control>().FirstOrDefault(c => c.GetType() == typeof(TabularDataEmptyControl));
                if (emptyControl == null) {
                    emptyControl = new TabularDataEmptyControl { Dock = DockStyle.Fill };
                    emptyControl.LinkClicked += delegate { buttonConfiguration_Click(null, null); };

                    Controls.Add(emptyControl);
                }
                emptyControl.Visible = true;
                emptyControl.BringToFront();
            } else {
                TabularDataEmptyControl emptyControl
                    = (TabularDataEmptyControl)
                        Controls.Cast<Control>().FirstOrDefault(c => c.GetType() == typeof(TabularDataEmptyControl));
                if (emptyControl != null) {
                    emptyControl.Visible = false;
                }
            }
        }

        private void doBuildGrid() {
            gridControl.RepositoryItems.Clear();

            gridView.Columns.Clear();
            gridView.SortInfo.ClearSorting();
            gridView.SortInfo.Clear();

            // siehe http://www.devexpress.com/Support/Center/p/E7356.aspx
            // und http://www.devexpress.com/Support/Center/p/E7328.aspx
            gridControl.DataSource = null;

            // The hidden sort column is always column 0, so data columns start at index 1.
            // Columns.Count is therefore one more than the number of data columns.
            gridView.Columns.Add(createSortColumn());
            TabularDataColumnModel[] columns = TabularDataController.GetTabularDataColumns(_values, _fieldName);
            // With more than MaxCols (11) stored columns, this throws before any data column is
            // added.
            if (columns.Length > MaxCols) {
                throw new ZpMainException(string.Format(Properties.Resources.MaxCols, MaxCols));
            }

            int index = 0;
            foreach (TabularDataColumnModel col in columns) {
                GridColumn gridCol = doCreateColumn(col, index);
                gridView.Columns.Add(gridCol);
                ++index;
            }
        }

        /// <summary>
        /// Renumbers the rows 0, 1, 2, … in their displayed order, turning fractional positions
        /// from drag and drop back into whole numbers; e.g. 0, 0.5, 1 becomes 0, 1, 2.
        /// </summary>
        private void applyVisualSortOrderToData() {
            for (int i = 0; i < gridView.DataRowCount; ++i) {
                IOrderPositionFloat row = (IOrderPositionFloat)gridView.GetRow(i);
                row.OrderPosition = i;
            }
        }

        private static GridColumn createSortColumn() {
            // Sorting ascending on the rows' hidden Index field keeps the grid in stored row
            // order.
            return new GridColumn {
                                      Caption = "Index",
                                      FieldName = "Index",
                                      Visible = false,
                                      VisibleIndex = -1,
                                      SortOrder = ColumnSortOrder.Ascending,
                                      SortIndex = 0,
                                      SortMode = ColumnSortMode.Default
                                  };
        }

        private GridColumn doCreateColumn(TabularDataColumnModel col, int index) {
            GridColumn result = new GridColumn {
                                                   Caption = col.Name,
                                                   FieldName = $"C{index}",
                                                   Visible = true,
                                                   VisibleIndex = col.Index,
                                                   Tag = col
                                               };
            result.OptionsColumn.AllowSort = DefaultBoolean.True;

            result.AppearanceCell.Font = SkinHelper.DialogNormalControlFont;
            result.AppearanceHeader.Font = SkinHelper.DialogNormalControlFont;

            TabularDataColumnType columnType = col.GetRealType();
            switch (columnType) {
                case TabularDataColumnType.Normal:
                    // One multiline column turns on automatic row height for the whole view.
                    if (col.MultiLine) {
                        RepositoryItemMemoEdit memoEdit = new RepositoryItemMemoEdit { AutoHeight = true };
                        gridControl.RepositoryItems.Add(memoEdit);
                        result.ColumnEdit = memoEdit;
                        gridView.OptionsView.RowAutoHeight = true;
                    } else {
                        RepositoryItemTextEdit repositoryItemTextEdit = new RepositoryItemTextEdit { AutoHeight = true };
                        gridControl.RepositoryItems.Add(repositoryItemTextEdit);
                        result.ColumnEdit = repositoryItemTextEdit;
                    }
                    break;
                case TabularDataColumnType.Currency: {
                    RepositoryItemSpinEdit repositoryItemSpinEdit
                        = new RepositoryItemSpinEdit { AutoHeight = true, IsFloatValue = true };
                    gridControl.RepositoryItems.Add(repositoryItemSpinEdit);
                    result.ColumnEdit = repositoryItemSpinEdit;
                    break;
                }
                case TabularDataColumnType.Dropdown: {
                    // The text editor is turned off, so only the column's list values can be
                    // picked, and the list shows up to 20 at a time.
                    RepositoryItemComboBox comboBox
                        = new RepositoryItemComboBox {
                                                          AutoHeight = true,
                                                          TextEditStyle = TextEditStyles.DisableTextEditor,
                                                          DropDownRows = 20
                                                      };
                    comboBox.Items.AddRange(col.GetListValues().Cast<object>().ToArray());
                    gridControl.RepositoryItems.Add(comboBox);
                    result.ColumnEdit = comboBox;
                    break;
                }
                case TabularDataColumnType.Date: {
                    // The date editor displays, edits and masks dates as dd.MM.yyyy with German
                    // culture; the tick count makes each repository item name distinct.
                    RepositoryItemMyDateEdit repositoryItemMyDateEdit = new RepositoryItemMyDateEdit {
                                                                                                          AutoHeight =
                                                                                                              false,
                                                                                                          Name =
                                                                                                              "riDate"
                                                                                                              + DateTime
                                                                                                                    .Now
                                                                                                              .Ticks
                                                                                                      };
                    result.DisplayFormat.FormatType = FormatType.DateTime;
                    result.DisplayFormat.FormatString = "dd.MM.yyyy";
                    result.DisplayFormat.Format = new CultureInfo("de-DE");

                    repositoryItemMyDateEdit.DisplayFormat.FormatType = FormatType.DateTime;
                    repositoryItemMyDateEdit.DisplayFormat.FormatString = "dd.MM.yyyy";
                    repositoryItemMyDateEdit.DisplayFormat.Format = new CultureInfo("de-DE");

                    repositoryItemMyDateEdit.EditFormat.FormatType = FormatType.DateTime;
                    repositoryItemMyDateEdit.EditFormat.FormatString = "dd.MM.yyyy";
                    repositoryItemMyDateEdit.EditFormat.Format = new CultureInfo("de-DE");
                    repositoryItemMyDateEdit.EditMask = "dd.MM.yyyy";

                    repositoryItemMyDateEdit.Mask.MaskType = MaskType.DateTime;
                    repositoryItemMyDateEdit.Mask.EditMask = "dd.MM.yyyy";
                    repositoryItemMyDateEdit.Mask.UseMaskAsDisplayFormat = true;

                    gridControl.RepositoryItems.Add(repositoryItemMyDateEdit);
                    result.ColumnEdit = repositoryItemMyDateEdit;
                    break;
                }
                case TabularDataColumnType.Wysiwyg: {
                    RepositoryItemWysiwygEdit wysiwyg = new RepositoryItemWysiwygEdit {
                                                                                          Name =
                                                                                              "riDate"
                                                                                              + DateTime.Now.Ticks
                                                                                      };
                    gridControl.RepositoryItems.Add(wysiwyg);
                    result.ColumnEdit = wysiwyg;
                    break;
                }
                // Any other column type throws, so one unsupported stored column stops the grid
                // from being built.
                default:
                    throw new ArgumentOutOfRangeException();
            }
            return result;
        }

        private IBindingList createDataSource() {
            TabularDataRowModel[] rows = TabularDataController.GetTabularDataRows(_values, _fieldName);
            TabularDataColumnModel[] columns = TabularDataController.GetTabularDataColumns(_values, _fieldName);

            BindingList<RowWrapper>
                results = new BindingList<RowWrapper> {
                                                          AllowEdit = true,
                                                          AllowNew = true,
                                                          AllowRemove = true,
                                                          RaiseListChangedEvents = true
                                                      };
            results.AddingNew += allCells_AddingNew;
            results.ListChanged += allCells_ListChanged;

            // Each stored row becomes one wrapper holding all columns and that row's cells; its
            // position i is the starting index.
            for (int i = 0; i < rows.Length; ++i) {
                TabularDataCellModel[] cells = TabularDataController.GetTabularDataCells(_values, _fieldName, i);
                results.Add(new RowWrapper(columns, cells, i));
            }

            return results;
        }

        private void allCells_ListChanged(object sender, ListChangedEventArgs e) {}

        private void allCells_AddingNew(object sender, AddingNewEventArgs e) {}

        private void gridView_InitNewRow(object sender, InitNewRowEventArgs e) {
            IOrderPositionFloat row = (IOrderPositionFloat)gridView.GetRow(e.RowHandle);
            // A new row gets the current tick count as its position, so it sorts after rows
            // numbered from 0.
            row.OrderPosition = DateTime.Now.Ticks;
        }

        public override void DoUpdateUI(UpdateUIInformation information) {
            if (!DesignMode && !MainHost.Instance.IsExiting && UuiController.ShouldProcess(information)) {
                base.DoUpdateUI(information);

                // Adding a row needs at least one data column besides the hidden sort column.
                buttonAddRow.Enabled = gridView.Columns.Count > 1;
                buttonDeleteRow.Enabled = gridView.SelectedRowsCount > 0;
                // Moving up needs a focused row after the first, and moving down needs one before
                // the last data row.
                buttonMoveRowUp.Enabled = buttonAddRow.Enabled && buttonDeleteRow.Enabled
                                          && gridView.FocusedRowHandle > 0;
                buttonMoveRowDown.Enabled = buttonAddRow.Enabled && buttonDeleteRow.Enabled
                                            && gridView.FocusedRowHandle < gridView.DataRowCount - 1;
            }
        }

        private void updatePasteButton() {
            // Paste is offered only when the grid has columns and the clipboard holds tabular
            // data; this is checked again on load and whenever the application is activated.
            buttonPaste.Visible = gridView.Columns.Count > 0 && TabularDataFromClipboardFetcher.IsTabularDataOnClipboard;
        }

        private void buttonAddRow_Click(object sender, EventArgs e) {
            gridView.GridControl.Select();
            gridView.GridControl.Focus();

            // After the new row is added, focus goes to the last row and column 1, the first data
            // column, and the editor opens for direct typing.
            gridView.AddNewRow();

            gridView.GridControl.Focus();
            gridView.FocusedRowHandle = gridView.RowCount;
            gridView.FocusedColumn = gridView.Columns[1];
            gridView.ShowEditor();
        }

        private void buttonDeleteRow_Click(object sender, EventArgs e) {
            gridView.GridControl.Focus();
            // Deletes only the first selected row.
            gridView.DeleteRow(gridView.GetSelectedRows()[0]);
        }

        private void gridControl_Paint(object sender, PaintEventArgs e) {
            paintForDragAndDrop((GridControl)sender, e.Graphics);
        }

        private void gridView_FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e) {
            PerformUpdateUI();
        }

        private void gridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e) {
            PerformUpdateUI();
        }

        private void gridView_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            PerformUpdateUI();
        }

        private void currentActivateApp(object sender, ActivateAppEventArgs args) {
            if (args.Activated) {
                updatePasteButton();
            }
        }

        private void TabularDataControl_Load(object sender, EventArgs e) {
            if (!DesignMode) {
                // Subscribes to application activation so the paste button follows clipboard
                // changes made in other programs.
                MainHost.Instance.ActivateApp.Add(currentActivateApp);

                PerformUpdateUI();
                updatePasteButton();
            }
        }

        /// <summary>
        ///   Catch exceptions which are based on errors in user input.
        /// </summary>
        private void gridView_InvalidRowException(object sender, InvalidRowExceptionEventArgs e) {
            e.ExceptionMode = ExceptionMode.NoAction;
        }

        /// <summary>
        ///   Fixes a DevExpress bug with UserForms. See
        ///   http://www.devexpress.com/Support/Center/p/Q261124.aspx
        /// </summary>
        private void gridView_CustomDrawColumnHeader(object sender, ColumnHeaderCustomDrawEventArgs e) {
            // Always draws headers in the normal state.
            e.Info.State = DevExpress.Utils.Drawing.ObjectState.Normal;
        }

        private void buttonPaste_Click(object sender, EventArgs e) {
            using (new WaitCursor(this, WaitCursorOption.StaticOnly)) {
                DataTable data = TabularDataFromClipboardFetcher.GetTabularDataFromClipboard();
                // A null result means nothing usable was on the clipboard, so the grid stays
                // unchanged.
                if (data == null) {
                    return;
                }

                BindingList<RowWrapper> bindingList = (BindingList<RowWrapper>)gridControl.DataSource;
                TabularDataColumnModel[] tabularDataColumns
                    = TabularDataController.GetTabularDataColumns(_values, _fieldName);
                foreach (DataRow row in data.AsEnumerable()) {
                    List<TabularDataCellModel> cells = new List<TabularDataCellModel>();

                    // Cells are taken left to right up to the smaller of the grid's column count
                    // (which includes the hidden sort column) and the clipboard's column count;
                    // e.g. a 2-column clipboard gives 2 cells per row.
                    for (int i = 0; i < Math.Min(gridView.Columns.Count, data.Columns.Count); ++i) {
                        cells.Add(
                            i >= row.Table.Columns.Count
                                ? new TabularDataCellModel()
                                : new TabularDataCellModel { Value = DBHelper.ReadFieldString(row[i]) });
                    }

                    // Each pasted row gets the current row count as its index, so it is appended
                    // after the existing rows.
                    bindingList.Add(new RowWrapper(tabularDataColumns, cells.ToArray(), bindingList.Count));
                }

                gridControl.DataSource = bindingList;
                gridView.RefreshData();

                PerformUpdateUI();
            }
        }

        private void buttonConfiguration_Click(object sender, EventArgs e) {
            using (TabularConfigurationForm form = new TabularConfigurationForm()) {
                form.SetInformation(_values, _fieldName, _article);

                if (form.ShowDialog(this) == DialogResult.OK) {
                    // Read before the dialog writes anything, so it compares against the structure
                    // as it was when the dialog opened.
                    bool hasChanged = form.HasChangedStructure;
                    if (hasChanged) {
                        // The grid's row edits are written into _values before the dialog's column
                        // changes are applied, so they are not lost.
                        GetInformation(_values, _fieldName);
                        buildGrid();
                    }

                    form.GetInformation(_values, _fieldName);

                    if (hasChanged) {
                        // Rebuilt again so the grid shows the columns the dialog just wrote.
                        buildGrid();
                        PerformUpdateUI();
                    }
                }
            }
        }

        private void gridView_EndSorting(object sender, EventArgs e) {
            // Both sorting and a row update renumber the positions to match the displayed order.
            applyVisualSortOrderToData();
        }
        private void gridView_RowUpdated(object sender, RowObjectEventArgs e) {
            applyVisualSortOrderToData();
        }
        #endregion

        #region Dispose

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        ///   Required method for Designer support - do not modify the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources
                = new System.ComponentModel.ComponentResourceManager(typeof(TabularDataControl));
            this.buttonMoveRowDown = new MyFormFooterSimpleButton();
            this.buttonMoveRowUp = new MyFormFooterSimpleButton();
            this.buttonDeleteRow = new MyFormFooterSimpleButton();
            this.buttonAddRow = new MyFormFooterSimpleButton();
            this.gridControl = new MyGridControl();
            this.gridView = new MyGridView();
            this.buttonConfiguration = new MyFormFooterSimpleButton();
            this.buttonPaste = new MyFormFooterSimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonMoveRowDown
            // 
            this.buttonMoveRowDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonMoveRowDown.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonMoveRowDown.Appearance.Options.UseFont = true;
            this.buttonMoveRowDown.Image = ((System.Drawing.Image)(resources.GetObject("buttonMoveRowDown.Image")));
            this.buttonMoveRowDown.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.buttonMoveRowDown.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonMoveRowDown.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonMoveRowDown.Location = new System.Drawing.Point(129, 249);
            this.buttonMoveRowDown.Name = "buttonMoveRowDown";
            this.buttonMoveRowDown.Size = new System.Drawing.Size(28, 28);
            this.buttonMoveRowDown.TabIndex = 5;
            this.buttonMoveRowDown.ToolTip = "Zeile nach unten";
            this.buttonMoveRowDown.Visible = false;
            // 
            // buttonMoveRowUp
            // 
            this.buttonMoveRowUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonMoveRowUp.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonMoveRowUp.Appearance.Options.UseFont = true;
            this.buttonMoveRowUp.Image = ((System.Drawing.Image)(resources.GetObject("buttonMoveRowUp.Image")));
            this.buttonMoveRowUp.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.buttonMoveRowUp.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonMoveRowUp.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonMoveRowUp.Location = new System.Drawing.Point(100, 249);
            this.buttonMoveRowUp.Name = "buttonMoveRowUp";
            this.buttonMoveRowUp.Size = new System.Drawing.Size(28, 28);
            this.buttonMoveRowUp.TabIndex = 4;
            this.buttonMoveRowUp.ToolTip = "Zeile nach oben";
            this.buttonMoveRowUp.Visible = false;
            // 
            // buttonDeleteRow
            // 
            this.buttonDeleteRow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonDeleteRow.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonDeleteRow.Appearance.Options.UseFont = true;
            this.buttonDeleteRow.Image = ((System.Drawing.Image)(resources.GetObject("buttonDeleteRow.Image")));
            this.buttonDeleteRow.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.buttonDeleteRow.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonDeleteRow.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonDeleteRow.Location = new System.Drawing.Point(29, 249);
            this.buttonDeleteRow.Name = "buttonDeleteRow";
            this.buttonDeleteRow.Size = new System.Drawing.Size(28, 28);
            this.buttonDeleteRow.TabIndex = 2;
            this.buttonDeleteRow.ToolTip = "Zeile löschen";
            this.buttonDeleteRow.Click += new System.EventHandler(this.buttonDeleteRow_Click);
            // 
            // buttonAddRow
            // 
            this.buttonAddRow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonAddRow.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonAddRow.Appearance.Options.UseFont = true;
            this.buttonAddRow.Image = ((System.Drawing.Image)(resources.GetObject("buttonAddRow.Image")));
            this.buttonAddRow.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.buttonAddRow.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonAddRow.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonAddRow.Location = new System.Drawing.Point(0, 249);
            this.buttonAddRow.Name = "buttonAddRow";
            this.buttonAddRow.Size = new System.Drawing.Size(28, 28);
            this.buttonAddRow.TabIndex = 1;
            this.buttonAddRow.ToolTip = "Neue Zeile";
            this.buttonAddRow.Click += new System.EventHandler(this.buttonAddRow_Click);
            // 
            // gridControl
            // 
            this.gridControl.AllowDrop = true;
            this.gridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                                                                             | System.Windows.Forms.AnchorStyles.Left)
                                                                            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControl.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gridControl.Location = new System.Drawing.Point(0, 0);
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.Size = new System.Drawing.Size(380, 242);
            this.gridControl.TabIndex = 0;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            this.gridControl.DragDrop += new System.Windows.Forms.DragEventHandler(this.gridControl_DragDrop);
            this.gridControl.DragOver += new System.Windows.Forms.DragEventHandler(this.gridControl_DragOver);
            this.gridControl.DragLeave += new System.EventHandler(this.gridControl_DragLeave);
            this.gridControl.Paint += new System.Windows.Forms.PaintEventHandler(this.gridControl_Paint);
            // 
            // gridView
            // 
            this.gridView.Appearance.Empty.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gridView.Appearance.EvenRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gridView.Appearance.FocusedCell.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gridView.Appearance.FocusedRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gridView.Appearance.GroupPanel.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gridView.Appearance.GroupRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gridView.Appearance.OddRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gridView.Appearance.Row.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gridView.Appearance.SelectedRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gridView.EmptyText = "Keine Elemente";
            this.gridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gridView.GridControl = this.gridControl;
            this.gridView.GroupFormat = "[#image]{1} {2}";
            this.gridView.Name = "gridView";
            this.gridView.OptionsBehavior.AllowIncrementalSearch = true;
            this.gridView.OptionsBehavior.AutoExpandAllGroups = true;
            this.gridView.OptionsBehavior.AutoPopulateColumns = false;
            this.gridView.OptionsCustomization.AllowColumnMoving = false;
            this.gridView.OptionsCustomization.AllowColumnResizing = false;
            this.gridView.OptionsCustomization.AllowFilter = false;
            this.gridView.OptionsCustomization.AllowGroup = false;
            this.gridView.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView.OptionsDetail.EnableMasterViewMode = false;
            this.gridView.OptionsMenu.EnableColumnMenu = false;
            this.gridView.OptionsNavigation.AutoFocusNewRow = true;
            this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gridView.OptionsView.EnableAppearanceEvenRow = true;
            this.gridView.OptionsView.EnableAppearanceOddRow = true;
            this.gridView.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.Hidden;
            this.gridView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridView.CustomDrawColumnHeader += new DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventHandler(this.gridView_CustomDrawColumnHeader);
            this.gridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gridView_SelectionChanged);
            this.gridView.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.gridView_InitNewRow);
            this.gridView.EndSorting += new System.EventHandler(this.gridView_EndSorting);
            this.gridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView_FocusedRowChanged);
            this.gridView.FocusedColumnChanged += new DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventHandler(this.gridView_FocusedColumnChanged);
            this.gridView.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.gridView_InvalidRowException);
            this.gridView.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.gridView_RowUpdated);
            this.gridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridView_MouseDown);
            this.gridView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.gridView_MouseMove);
            // 
            // buttonConfiguration
            // 
            this.buttonConfiguration.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonConfiguration.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonConfiguration.Appearance.Options.UseFont = true;
            this.buttonConfiguration.Image = ((System.Drawing.Image)(resources.GetObject("buttonConfiguration.Image")));
            this.buttonConfiguration.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.buttonConfiguration.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonConfiguration.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonConfiguration.Location = new System.Drawing.Point(352, 249);
            this.buttonConfiguration.Name = "buttonConfiguration";
            this.buttonConfiguration.Size = new System.Drawing.Size(28, 28);
            this.buttonConfiguration.TabIndex = 6;
            this.buttonConfiguration.ToolTip = "Konfiguration";
            this.buttonConfiguration.Click += new System.EventHandler(this.buttonConfiguration_Click);
            // 
            // buttonPaste
            // 
            this.buttonPaste.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonPaste.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonPaste.Appearance.Options.UseFont = true;
            this.buttonPaste.Image = ((System.Drawing.Image)(resources.GetObject("buttonPaste.Image")));
            this.buttonPaste.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.buttonPaste.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonPaste.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonPaste.Location = new System.Drawing.Point(58, 249);
            this.buttonPaste.Name = "buttonPaste";
            this.buttonPaste.Size = new System.Drawing.Size(28, 28);
            this.buttonPaste.TabIndex = 3;
            this.buttonPaste.ToolTip = "Aus Zwischenablage einfügen";
            this.buttonPaste.Click += new System.EventHandler(this.buttonPaste_Click);
            // 
            // TabularDataControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.buttonConfiguration);
            this.Controls.Add(this.buttonPaste);
            this.Controls.Add(this.gridControl);
            this.Controls.Add(this.buttonMoveRowDown);
            this.Controls.Add(this.buttonMoveRowUp);
            this.Controls.Add(this.buttonAddRow);
            this.Controls.Add(this.buttonDeleteRow);
            this.Name = "TabularDataControl";
            this.Size = new System.Drawing.Size(380, 277);
            this.Load += new System.EventHandler(this.TabularDataControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #region Handling of drag handles (the mouse cursor)

        private void gridView_MouseDown(object sender, MouseEventArgs e) {
            GridView view = (GridView)sender;
            _downHitInfo = null;

            GridHitInfo hitInfo = view.CalcHitInfo(new Point(e.X, e.Y));
            // A drag can start only with a plain left press on a data row; the new-item row and
            // presses with modifier keys are ignored.
            if (ModifierKeys == Keys.None && e.Button == MouseButtons.Left && hitInfo.InRow
                && hitInfo.RowHandle != DevExpress.XtraGrid.GridControl.NewItemRowHandle) {
                _downHitInfo = hitInfo;
            }
        }

        private void gridView_MouseMove(object sender, MouseEventArgs e) {
            GridView view = (GridView)sender;
            if (e.Button == MouseButtons.Left && _downHitInfo != null) {
                // The drag starts only when the pointer leaves the system drag rectangle centred
                // on the press point; e.g. with a 4×4 DragSize, the pointer must move more than 2
                // pixels.
                Size dragSize = SystemInformation.DragSize;
                Rectangle dragRect = new Rectangle(
                    new Point(
                        _downHitInfo.HitPoint.X - dragSize.Width / 2,
                        _downHitInfo.HitPoint.Y - dragSize.Height / 2),
                    dragSize);

                if (!dragRect.Contains(new Point(e.X, e.Y))) {
                    view.GridControl.DoDragDrop(_downHitInfo, DragDropEffects.All);
                    _downHitInfo = null;
                }
            }
        }

        private void gridControl_DragOver(object sender, DragEventArgs e) {
            if (e.Data.GetDataPresent(typeof(GridHitInfo))) {
                if (!(e.Data.GetData(typeof(GridHitInfo)) is GridHitInfo hitInfoOrigin)) {
                    return;
                }

                GridControl grid = (GridControl)sender;
                GridView view = (GridView)grid.MainView;

                GridHitInfo hitInfoTarget = view.CalcHitInfo(((Control)sender).PointToClient(new Point(e.X, e.Y)));
                Trace.TraceInformation("[DRAGDROP] Hit test: '{0}'.", hitInfoTarget.HitTest);
                // A hit on a header shows the line above the first row, and a hit on the empty
                // area below the rows shows it after the last row. Any other hit uses the row
                // under the pointer.
                switch (hitInfoTarget.HitTest) {
                    case GridHitTest.ColumnButton:
                    case GridHitTest.Column:
                        dropTargetRowHandle = -1;
                        break;
                    case GridHitTest.EmptyRow:
                        dropTargetRowHandle = view.DataRowCount;
                        break;
                    default:
                        dropTargetRowHandle = hitInfoTarget.RowHandle;
                        break;
                }
                // A move is allowed only over a row or a header, and never onto the dragged row
                // itself or onto the new-item row.
                e.Effect =
                    ((hitInfoTarget.InRow || dropTargetRowHandle == -1)
                     && hitInfoTarget.RowHandle != hitInfoOrigin.RowHandle
                     && hitInfoTarget.RowHandle != DevExpress.XtraGrid.GridControl.NewItemRowHandle)
                        ? DragDropEffects.Move
                        : DragDropEffects.None;
            }
        }

        /// <summary>
        ///   DevExpress Sample code. Drags and drops the row into a new position.
        /// </summary>
        private void gridControl_DragDrop(object sender, DragEventArgs e) {
            // Clears the indicator before the move; the target comes from a new hit test, not from
            // dropTargetRowHandle.
            dropTargetRowHandle = -2;

            GridControl grid = (GridControl)sender;
            GridView view = (GridView)grid.MainView;

            GridHitInfo hitInfoOrigin = (GridHitInfo)e.Data.GetData(typeof(GridHitInfo));
            GridHitInfo hitInfoTarget = view.CalcHitInfo(((Control)sender).PointToClient(new Point(e.X, e.Y)));

            int sourceRow = hitInfoOrigin.RowHandle;
            int targetRow = hitInfoTarget.RowHandle;

            moveRow(sourceRow, targetRow);
        }

        private void gridControl_DragLeave(object sender, EventArgs e) {
            dropTargetRowHandle = -2;
        }

        private int dropTargetRowHandle {
            get {
                return _dropTargetRowHandle;
            }
            // The setter redraws the grid so the indicator follows the pointer.
            set {
                _dropTargetRowHandle = value;
                gridControl.Invalidate();
            }
        }

        /// <summary>
        ///   DevExpress Sample code. Paints the drop line.
        /// </summary>
        private void paintForDragAndDrop(GridControl grid, Graphics graphics) {
            if (dropTargetRowHandle <= -2) return;

            GridView view = (GridView)grid.MainView;
            // At or after the last row, the line goes on the bottom edge of the target row;
            // otherwise it goes on the top edge of the following row. E.g. target 2 of 5 rows
            // draws at the top of row 3.
            bool isIndented = dropTargetRowHandle >= view.DataRowCount - 1;

            GridViewInfo viewInfo = (GridViewInfo)view.GetViewInfo();
            GridRowInfo ri = viewInfo.GetGridRowInfo(isIndented ? dropTargetRowHandle : dropTargetRowHandle + 1);
            // No row info for that handle means there is no line to draw.
            if (ri == null) return;

            Point startPoint;
            Point endPoint;

            if (isIndented) {
                startPoint = new Point(ri.Bounds.Left, ri.Bounds.Bottom - 1);
                endPoint = new Point(ri.Bounds.Right, ri.Bounds.Bottom - 1);
            } else {
                startPoint = new Point(ri.Bounds.Left, ri.Bounds.Top - 1);
                endPoint = new Point(ri.Bounds.Right, ri.Bounds.Top - 1);
            }

            using (Pen pen = new Pen(IndicatorColor, IndicatorHeight)) {
                graphics.DrawLine(pen, startPoint, endPoint);
            }
        }

        private void moveRow(int sourceRow, int targetRow) {
            // The row is placed right after the target, so dropping it on itself or on the row
            // just above it changes nothing.
            if (sourceRow == targetRow || sourceRow == targetRow + 1) {
                return;
            }

            IOrderPositionFloat targetUpper = (IOrderPositionFloat)gridView.GetRow(targetRow);
            IOrderPositionFloat targetLower = (IOrderPositionFloat)gridView.GetRow(targetRow + 1);
            IOrderPositionFloat source = (IOrderPositionFloat)gridView.GetRow(sourceRow);

            // With no row at the target, the source goes before the first row; e.g. a first
            // position of 0 gives -1.
            if (targetUpper == null) {
                IOrderPositionFloat first = (IOrderPositionFloat)gridView.GetRow(0);
                double orderPosition = first.OrderPosition;
                source.OrderPosition = orderPosition - 1;
            } else {
                double orderPosition1 = targetUpper.OrderPosition;
                if (targetLower == null) {
                    // With no row below the target, the source goes one past it; between two rows
                    // it takes the midpoint, e.g. 2 and 3 give 2.5.
                    source.OrderPosition = orderPosition1 + 1;
                } else {
                    double orderPosition2 = targetLower.OrderPosition;
                    source.OrderPosition = (orderPosition1 + orderPosition2) / 2;
                }
            }

            gridControl.RefreshDataSource();
            gridView.RefreshData();
            gridControl.Refresh();

            // After the refresh re-sorts the rows, the moved row is found again by its new
            // position so that focus follows it.
            int row = findRowByOrderPosition(source.OrderPosition);

            gridView.FocusedRowHandle = row;
            gridView.MakeRowVisible(row);
        }

        private int findRowByOrderPosition(double orderPosition) {
            for (int i = 0; i < gridView.RowCount; ++i) {
                IOrderPositionFloat row = (IOrderPositionFloat)gridView.GetRow(i);
                // Positions are doubles that can come from repeated halving, so they are compared
                // within 0.001 instead of exactly. If no row matches, row 0 is returned.
                if (Math.Abs(row.OrderPosition - orderPosition) < 0.001) {
                    return i;
                }
            }

            return 0;
        }

        private void resetDragAndDrop() {
            _downHitInfo = null;
            // Written to the field directly, so resetting does not invalidate the grid.
            _dropTargetRowHandle = -2;
        }

        private static readonly Color IndicatorColor = DragAndDropConstants.IndicatorColor;

        #endregion
    }
}
