/*
 * A grid tab listing the non-deprecated article styles whose load scope is Product, Application or
 * User, with buttons to create, edit, copy or delete a style or open its folder. populateGrid
 * rebuilds the grid from the style manager. Every change made through the edit dialog ends by
 * clearing the ArticleStylesForm caches and repopulating. A debounced text filter narrows the
 * rows, and DoUpdateUI works out which buttons are enabled from the selected row, the license and
 * the style's scope. The filter text is restored on load and saved when the parent form closes,
 * both under the same persistence key.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

using EltaTor.Tools.Storage;

using ZetaLongPaths;

using NorvoFen.LicensingV14;
using NorvoFen.Main.App;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Articles.Styles.EditStyle;
using NorvoFen.Main.Utilities;

using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBusinessLogic.BackupAndRestore.Backup;
using NorvoFen.RuntimeBusinessLogic.FolderStorages;
using NorvoFen.RuntimeBusinessLogic.Layouts.Scopes;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;

using SolsaRel.General.UIUpdating;
using SolsaRel.Skinning.CustomGrid;
using SolsaRel.Skinning.CustomUserControl;
using SolsaRel.Specialized.MessageBox;

namespace NorvoFen.Main.Articles.Styles.Overview
{
    public partial class ArticlesStylesOwnUserControl : DevExpressXtraUserControlBase
    {
        #region Fields (1) 

        /// <summary>
        /// Lower-cased, trimmed filter text that the timer last applied. It starts as null, so the
        /// first tick always applies the filter, and a change only in letter case (for example
        /// "Abc" to "abc") does not run applyFilter again.
        /// </summary>
        private string _previousFilter;

        #endregion Fields 

        #region Constructor (1) 

        public ArticlesStylesOwnUserControl()
        {
            InitializeComponent();

            if (!DesignMode)
            {
                stylesGridView.Init();

                // Delay between the last keystroke and applying the filter: the system mouse hover
                // time, but at least 900 ms, so a hover time of 400 ms gives 900 ms.
                filterTimer.Interval = Math.Max(SystemInformation.MouseHoverTime, 900);
                // Marking Enter as an input key lets the text box receive it instead of it being
                // handled as a dialog key such as the form's accept button. The KeyDown handler
                // then swallows it, so Enter in the filter box does nothing.
                filterTextBox.PreviewKeyDown += (sender, e) =>
                {
                    e.IsInputKey = e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return;
                };
                filterTextBox.KeyDown += (sender, e) =>
                {
                    e.Handled = e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return;
                };
            }
        }

        #endregion Constructor 

        #region Events handling (5) 

        /// <summary>
        /// Runs only outside the designer, while the host is not exiting and when the controller
        /// accepts this update. New is always enabled and Copy needs one selected row. Edit, Delete
        /// and Folder also need the style to pass both canEditLayout and
        /// ScopeAllowanceHelper.CanEditOrDeleteStyle.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (!DesignMode)
            {
                if (!MainHost.Instance.IsExiting)
                {
                    if (UuiController.ShouldProcess(information))
                    {
                        base.DoUpdateUI(information);

                        bool isRowSelected = stylesGridView.IsOneDataRowSelected();
                        WebArticleStyle selectedStyle = isRowSelected
                            ? ((StyleWrapper)stylesGridView.GetRow(stylesGridView.GetSelectedRows()[0])).Style
                            : null;

                        bool isOwnSelected = selectedStyle != null && canEditLayout(selectedStyle) && ScopeAllowanceHelper.CanEditOrDeleteStyle(selectedStyle);

                        buttonNew.Enabled = true;

                        buttonEdit.Enabled = isOwnSelected;
                        buttonDelete.Enabled = isOwnSelected;

                        buttonCopy.Enabled = isRowSelected;

                        buttonFolder.Enabled = isOwnSelected;
                    }
                }
            }
        }

        /// <summary>
        /// Applies the filter before binding data, so the grid opens already filtered. It then
        /// hooks the parent form: its FormClosing saves the filter text, and its key events send
        /// Alt+F to the filter box wherever focus is inside the form. Without a parent form none of
        /// these handlers are attached.
        /// </summary>
        public override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            applyFilter();
            populateGrid(false);

            Form parentForm = FindForm();
            if (parentForm != null)
            {
                parentForm.FormClosing += ArticlesStylesOwnUserControl_FormClosing;

                parentForm.PreviewKeyDown += ArticlesStylesOwnUserControl_PreviewKeyDown;
                parentForm.KeyDown += ArticlesStylesOwnUserControl_KeyDown;
            }
        }

        /// <summary>
        /// Builds a DevExpress filter criteria string that matches the trimmed text as a substring
        /// of the name, category or root category columns. Empty text clears and disables the
        /// filter and hides the clear button at index 0.
        /// </summary>
        private void applyFilter()
        {
            string filter = filterTextBox.Text.Trim();
            if (string.IsNullOrEmpty(filter))
            {
                stylesGridView.ActiveFilterString = string.Empty;
                stylesGridView.ActiveFilterEnabled = false;

                filterTextBox.Properties.Buttons[0].Visible = false;
            }
            else
            {
                // LIKE wildcards are put in brackets and single quotes are doubled, so the text
                // matches literally inside the quoted pattern; for example 50%_a'b becomes
                // 50[%][_]a''b.
                string filterValue = filter;
                filterValue = filterValue.Replace("%", "[%]");
                filterValue = filterValue.Replace("_", "[_]");
                filterValue = filterValue.Replace("'", "''");

                stylesGridView.ActiveFilterString = string.Format("[Name] LIKE '%{0}%' OR [CategoryName] LIKE '%{0}%' OR [RootCategoryName] LIKE '%{0}%'", filterValue);
                stylesGridView.ActiveFilterEnabled = true;

                filterTextBox.Properties.Buttons[0].Visible = true;
            }
        }

        /// <summary>
        /// Rebinds the grid to a fresh wrapper array. With select true, the previously selected row
        /// handle is selected again if it is still valid. This restores a position, not a
        /// particular style, so after the list changes a different style can end up selected.
        /// </summary>
        private void populateGrid(bool select)
        {
            // -1 stands for no single selection and skips the reselect below.
            int selectedRow = stylesGridView.SelectedRowsCount == 1 ? stylesGridView.GetSelectedRows()[0] : -1;

            IEnumerable<WebArticleStyle> styles = MainHost.Instance.WebProject.StyleManager.GetAllArticleStyles(true).Where((WebArticleStyle style) => !style.IsDeprecated);

            stylesGridControl.DataSource = makeDataSource(styles);
            if (select && selectedRow >= 0 && stylesGridView.IsValidRowHandle(selectedRow))
            {
                // Makes the grid take the new data source now, so the row handle can be selected
                // and scrolled into view.
                stylesGridControl.ForceInitialize();
                stylesGridView.SafeSelectSingleRow(selectedRow);
                stylesGridView.MakeRowVisible(selectedRow);
            }

            // Rebinding changes the selection, so the button states are worked out again.
            PerformUpdateUI();
        }

        /// <summary>
        /// Wraps each style whose load scope is Product, Application or User and leaves styles from
        /// other scopes out; null input gives an empty array.
        /// </summary>
        private static StyleWrapper[] makeDataSource(IEnumerable<WebArticleStyle> styles)
        {
            List<StyleWrapper> dataSource = new List<StyleWrapper>();
            if (styles != null)
            {
                dataSource.AddRange(
                    from style in styles
                    where style.LoadedFromScope == FolderScope.Product || style.LoadedFromScope == FolderScope.Application || style.LoadedFromScope == FolderScope.User
                    select new StyleWrapper(style)
                    );
            }

            return dataSource.ToArray();
        }

        /// <summary>
        /// Styles outside the global folders are editable; styles inside them are editable only on
        /// a manufacturer installation.
        /// </summary>
        private static bool canEditLayout(IArticleStyleLike style)
        {
            return !isGlobalLayout(style) || LicenseManager.Instance.IsManufacturerInstallation;
        }

        /// <summary>
        /// A style counts as global when its JSON folder path starts with the applications, global
        /// layouts, boilerplate or packaging folder; a null path is never global.
        /// </summary>
        private static bool isGlobalLayout(IArticleStyleLike style)
        {
            FolderStorageManager folderStorageManager = ((IBackupEnvironment)MainHost.Instance).FolderStorageManager;

            string path = style.LoadedFromJsonFolderPath;
            return path != null
                   && (
                          path.StartsWithNoCase(folderStorageManager.ApplicationsFolder.FullName)
                          || path.StartsWithNoCase(folderStorageManager.GlobalLayoutsFolder.FullName)
                          || path.StartsWithNoCase(folderStorageManager.BoilerplateFolder.FullName)
                          || path.StartsWithNoCase(folderStorageManager.PackagingFolder.FullName)
                      );
        }

        /// <summary>
        /// Restores the saved filter text, falling back to the current text, before
        /// InitiallyFillLists applies it. The clear button stays hidden until applyFilter decides
        /// its visibility.
        /// </summary>
        private void ArticlesStylesOwnUserControl_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                filterTextBox.Properties.Buttons[0].Visible = false;
                filterTextBox.Text = PersistanceHelper.RestoreValue("PageItemStylesForm.filterTextBox.Text.Own", filterTextBox.Text.Trim()) as string;

                InitiallyFillLists();
                FillItemToControls();
                PerformUpdateUI();
            }
        }

        /// <summary>
        /// Relies on DoUpdateUI having enabled the button only while one row is selected.
        /// CheckReload runs before the dialog opens, so the dialog edits the current stored state.
        /// After OK the caches are cleared and the grid keeps its selected row handle.
        /// </summary>
        private void buttonEdit_Click(object sender, EventArgs e)
        {
            int row = stylesGridView.GetSelectedRows()[0];
            WebArticleStyle style = ((StyleWrapper)stylesGridView.GetRow(row)).Style;
            style.CheckReload();

            using (ArticleStyleEditForm editForm = new ArticleStyleEditForm())
            {
                editForm.Initialize(style, OpenFor.Normal);
                if (editForm.ShowDialog(this) == DialogResult.OK)
                {
                    ArticleStylesForm.ClearCaches(false);
                    populateGrid(true);
                }
            }
        }

        /// <summary>
        /// A style that the style manager reports as used is refused with a warning. Otherwise the
        /// confirmation defaults to the No button. After deleting, the grid is rebuilt without
        /// reselecting, because the old row handle no longer points at the deleted style.
        /// </summary>
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            int selectedRow = stylesGridView.GetSelectedRows()[0];
            WebArticleStyle style = ((StyleWrapper)stylesGridView.GetRow(selectedRow)).Style;
            if (MainHost.Instance.WebProject.StyleManager.IsArticleStyleUsed(style.Name))
            {
                MainHost.Instance.MessageBoxShow(this, Main.Properties.Resources.Str_UIPageItems_StyleCannotBeDeletedBecauseItIsCurrentlyInUse, RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
                    else
            {
                MyMessageBoxInformation messageBoxInformation = new MyMessageBoxInformation()
                {
                    Owner = this,
                    Text = Main.Properties.Resources.Str_UIPageItems_DoYouReallyWantToDeleteTheSelectedStyle,
                    Caption = RuntimeBaseConfiguration.ApplicationTitle,
                    Buttons = MessageBoxButtons.YesNo,
                    Icon = MessageBoxIcon.Question,
                    DefaultButton = MessageBoxDefaultButton.Button2,
                }.SetButtonText(DialogResult.Yes, Main.Properties.Resources.SR_DeleteStyle)
                 .SetButtonText(DialogResult.No, Main.Properties.Resources.SR_Cancel);
                if (MainHost.Instance.MessageBoxShow(messageBoxInformation) == DialogResult.Yes)
                {
                    style.Delete();
                    ArticleStylesForm.ClearCaches(false);
                    populateGrid(false);
                }
            }
        }

        private void buttonCopy_Click(object sender, EventArgs e)
        {
            int row = stylesGridView.GetSelectedRows()[0];
            WebArticleStyle sourceStyle = ((StyleWrapper)stylesGridView.GetRow(row)).Style;
            doCopyStyle(sourceStyle);
        }

        /// <summary>
        /// The dialog gets a clone prepared by AdjustValuesForCopied, so the source stays untouched
        /// if the dialog is cancelled. If the dialog reports FolderScope.None as store location,
        /// the copy is not shown on this tab and the hosting ArticleStylesForm is asked to refresh
        /// its internal tab instead. Otherwise this grid is rebuilt and the copy is selected by
        /// name.
        /// </summary>
        private void doCopyStyle(WebArticleStyle sourceStyle)
        {
            sourceStyle.CheckReload();

            WebArticleStyle newStyle = sourceStyle.Clone();
            newStyle.AdjustValuesForCopied();

            using (ArticleStyleEditForm editForm = new ArticleStyleEditForm())
            {
                editForm.Initialize(newStyle, OpenFor.Copy);
                if (editForm.ShowDialog(this) == DialogResult.OK)
                {
                    ArticleStylesForm.ClearCaches(false);

                    if (editForm.StoreLocation != FolderScope.None)
                    {
                        populateGrid(true);
                        selectStyle(newStyle);
                    }
                        else
                    {
                        ArticleStylesForm articleStylesForm;
                        if ((articleStylesForm = FindForm() as ArticleStylesForm) != null)
                        {
                            articleStylesForm.NotifyRefreshInternalTab(newStyle);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Selects the first row whose style name equals the given name, ignoring case. With no
        /// match, or a null style, the selection stays as it is.
        /// </summary>
        private void selectStyle(WebArticleStyle style)
        {
            if (style != null)
            {
                for (int rowHandle = 0; rowHandle < stylesGridView.DataRowCount; rowHandle++)
                {
                    StyleWrapper styleWrapper = (StyleWrapper)stylesGridView.GetRow(rowHandle);
                    if (styleWrapper.Style.Name.EqualsNoCase(style.Name))
                    {
                        stylesGridView.ClearSelection();
                        stylesGridView.SelectRow(rowHandle);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Saved under the key that the Load handler restores from.
        /// </summary>
        private void ArticlesStylesOwnUserControl_FormClosing(object sender, FormClosingEventArgs e)
        {
            PersistanceHelper.SaveValue("PageItemStylesForm.filterTextBox.Text.Own", filterTextBox.Text.Trim());
        }

        private void stylesGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            PerformUpdateUI();
        }

        private void stylesGridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            PerformUpdateUI();
        }

        /// <summary>
        /// Double clicks on headers or empty space are ignored. The UI is updated first, so
        /// buttonEdit.Enabled reflects the row just clicked before the button is clicked in code.
        /// </summary>
        private void stylesGridView_DoubleClick(object sender, EventArgs e)
        {
            GridView gridView = (GridView)sender;
            Point mousePoint = gridView.GridControl.PointToClient(Control.MousePosition);
            GridHitInfo hitInfo = gridView.CalcHitInfo(mousePoint);
            if (hitInfo.InRow || hitInfo.InRowCell)
            {
                PerformUpdateUI();
                if (buttonEdit.Enabled)
                {
                    buttonEdit.PerformClick();
                }
            }
        }

        /// <summary>
        /// Sorting for the root category, category and name columns goes through the wrapper's
        /// compare methods; any other column that raises custom sorting throws.
        /// </summary>
        private void stylesGridView_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
        {
            StyleWrapper wrapper1 = (StyleWrapper)e.RowObject1;
            StyleWrapper wrapper2 = (StyleWrapper)e.RowObject2;

            if (e.Column == rootCategoryGridColumn)
            {
                e.Result = wrapper1.CompareRootCategory(wrapper2);
                e.Handled = true;
            }
                else if (e.Column == categoryGridColumn)
            {
                e.Result = wrapper1.CompareCategory(wrapper2);
                e.Handled = true;
            }
                else if (e.Column == nameGridColumn)
            {
                e.Result = wrapper1.CompareStyle(wrapper2);
                e.Handled = true;
            }
                else
            {
                throw new ZpMainException();
            }
        }

        /// <summary>
        /// Restarting the timer on every change means the filter is applied only after typing
        /// pauses for the full interval.
        /// </summary>
        private void filterTextBox_EditValueChanged(object sender, EventArgs e)
        {
            filterTimer.Stop();
            filterTimer.Start();
        }

        /// <summary>
        /// Stops the timer first so each pause applies the filter once; layout is suspended while
        /// applyFilter runs.
        /// </summary>
        private void filterTimer_Tick(object sender, EventArgs e)
        {
            filterTimer.Stop();

            string filter = filterTextBox.Text.Trim().ToLowerInvariant();
            if (_previousFilter != filter)
            {
                _previousFilter = filter;

                SuspendLayout();

                applyFilter();

                ResumeLayout(false);
            }
        }

        /// <summary>
        /// Stops any timer run started by clearing the text and records the empty filter, so no
        /// later tick applies it again; the cleared filter is applied at once.
        /// </summary>
        private void filterTextBox_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            filterTextBox.Text = string.Empty;
            filterTextBox.Properties.Buttons[0].Visible = false;

            filterTimer.Stop();
            _previousFilter = string.Empty;

            applyFilter();
        }

        /// <summary>
        /// Opens the dialog on a blank style. After OK the caches are cleared and the grid is
        /// rebuilt, keeping the old selected row handle.
        /// </summary>
        private void buttonNew_Click(object sender, EventArgs e)
        {
            using (ArticleStyleEditForm editForm = new ArticleStyleEditForm())
            {
                editForm.Initialize(new WebArticleStyle(), OpenFor.New);
                if (editForm.ShowDialog(this) == DialogResult.OK)
                {
                    ArticleStylesForm.ClearCaches(false);
                    populateGrid(true);
                }
            }
        }

        /// <summary>
        /// Registered on the parent form. Alt+F alone, without Ctrl or Shift, is marked as an input
        /// key only while this tab is visible, so the KeyDown handler below receives it and moves
        /// focus to the filter box.
        /// </summary>
        private void ArticlesStylesOwnUserControl_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (Visible && e.Alt && e.KeyCode == Keys.F && !e.Control && !e.Shift)
            {
                e.IsInputKey = true;
            }
        }

        private void ArticlesStylesOwnUserControl_KeyDown(object sender, KeyEventArgs e)
        {
            if (Visible && e.Alt && e.KeyCode == Keys.F && !e.Control && !e.Shift)
            {
                filterTextBox.Focus();
            }
        }

        /// <summary>
        /// Opens the selected style's JSON folder through the host's shell execute.
        /// </summary>
        private void buttonFolder_Click(object sender, EventArgs e)
        {
            int row = stylesGridView.GetSelectedRows()[0];
            WebArticleStyle style = ((StyleWrapper)stylesGridView.GetRow(row)).Style;
            MainHost.Instance.ShellExecute(style.LoadedFromJsonFolderPath);
        }

        #endregion 

        /// <summary>
        /// Entry point for callers outside this tab: rebuilds the grid and then selects the given
        /// style by name.
        /// </summary>
        public void FillGridAndSelect(WebArticleStyle style)
        {
            populateGrid(true);
            selectStyle(style);
        }
    }
}
