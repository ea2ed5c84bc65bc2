/*
 * Lists the article styles that come from the project's own layout scopes in a grid grouped by
 * scope, with a delayed text filter and buttons to create, edit, copy or delete a style or open
 * its folder. On Load the saved filter text is restored, then InitiallyFillLists applies the
 * filter, fills the grid and hooks the host form's closing and key events; closing saves the
 * filter text back under the same key. Selection and focus changes go through PerformUpdateUI to
 * DoUpdateUI, which enables the buttons from the single selected row. Each dialog that ends with
 * OK, and each confirmed delete, clears the ArticleStylesForm caches and rebuilds the grid through
 * populateGrid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using ZetaLongPaths;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButtonEdit;
using NorvoFen.ExtendedControls.Core.Skinning.CustomGrid;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.LicensingV16;
using NorvoFen.Main.App;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.PageContent.Articles.Styles.EditStyle;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBusinessLogic.Layouts.Scopes;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using EltaTor.Tools.Storage;
using NorvoFen.Main.Properties;

namespace NorvoFen.Main.PageContent.Articles.Styles.Overview
{
    public partial class ArticlesStylesOwnUserControl : DevExpressXtraUserControlBase
    {
        /// <summary>
        /// Trimmed, lower-cased filter text last seen by the timer; it stays null until the first
        /// tick, so the first tick always applies the filter.
        /// </summary>
        private string _previousFilter;
        
        public ArticlesStylesOwnUserControl()
        {
            this.InitializeComponent();

            if (!DesignModeHelper.IsDesignMode)
            {
                this.stylesGridView.Init();
                // min. little bit longer than usual mouse moves so that the timer doesn't get restarted continously
                this.filterTimer.Interval = Math.Max(SystemInformation.MouseHoverTime, 900);

                // Marking Return as an input key lets the filter box receive it instead of having
                // the form preprocess it, and the KeyDown handler then marks it handled so it goes
                // no further.
                this.filterTextBox.PreviewKeyDown +=
                    (_, e) => e.IsInputKey = e.KeyCode == Keys.Return;
                this.filterTextBox.KeyDown +=
                    (_, e) => e.Handled = (e.KeyCode == Keys.Return);
            }
        }

        /// <summary>
        /// The buttons that act on a style (Edit, Delete, Folder) need exactly one selected data
        /// row whose style passes both the layout check and the scope check; Copy only needs one
        /// selected row, and New is always enabled.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (!DesignModeHelper.IsDesignMode && !MainHost.Instance.IsExiting && this.UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);

                var oneRowIsSelected = this.stylesGridView.IsOneDataRowSelected();
                // The selected row handle is mapped back to its StyleWrapper, because the grid is
                // bound to wrappers, not to the styles themselves.
                var style = oneRowIsSelected ? ((StyleWrapper) this.stylesGridView.GetRow(this.stylesGridView.GetSelectedRows()[0])).Style : null;

                var canEdit = style != null && canEditLayout(style) && ScopeAllowanceHelper.CanEditOrDeleteStyle(style);

                this.buttonNew.Enabled = true;
                this.buttonEdit.Enabled = canEdit;
                this.buttonDelete.Enabled = canEdit;
                this.buttonCopy.Enabled = oneRowIsSelected;
                this.buttonFolder.Enabled = canEdit;
            }
        }

        /// <summary>
        /// Subscribes to the host form's events; FindForm returns null while the control is not yet
        /// on a form, and then no form events are hooked.
        /// </summary>
        public override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            applyFilter();
            populateGrid(false);

            var form = this.FindForm();
            if (form != null)
            {
                form.FormClosing += this.ArticlesStylesOwnUserControl_FormClosing;
                form.PreviewKeyDown += this.ArticlesStylesOwnUserControl_PreviewKeyDown;
                form.KeyDown += this.ArticlesStylesOwnUserControl_KeyDown;
            }
        }

        /// <summary>
        /// Builds a contains-match criteria string over name, category and root category, and shows
        /// the clear button only while a filter is active.
        /// </summary>
        private void applyFilter()
        {
            var filter = this.filterTextBox.Text.Trim();

            if (string.IsNullOrEmpty(filter))
            {
                this.stylesGridView.ActiveFilterString = string.Empty;
                this.stylesGridView.ActiveFilterEnabled = false;

                this.filterTextBox.Properties.Buttons[0].Visible = false;
            }
            else
            {
                // LIKE wildcards are bracketed and quotes doubled so the text is matched
                // literally, e.g. "50%_O'x" becomes "50[%][_]O''x" inside '%...%'.
                var adjustedFilter = filter;
                adjustedFilter = adjustedFilter.Replace("%", "[%]");
                adjustedFilter = adjustedFilter.Replace("_", "[_]");
                adjustedFilter = adjustedFilter.Replace("'", "''");

                this.stylesGridView.ActiveFilterString = string.Format(
                    "[Name] LIKE '%{0}%' OR [CategoryName] LIKE '%{0}%' OR [RootCategoryName] LIKE '%{0}%'", adjustedFilter);
                this.stylesGridView.ActiveFilterEnabled = true;

                this.filterTextBox.Properties.Buttons[0].Visible = true;
            }
        }

        /// <summary>
        /// The old selection is remembered by row handle, so when select is true the same grid
        /// position is selected again after the rebind, not necessarily the same style; callers
        /// that need a specific style call selectStyle afterwards.
        /// </summary>
        private void populateGrid(bool select)
        {
            var oldSelectedRowHandle = this.stylesGridView.SelectedRowsCount == 1 ? this.stylesGridView.GetSelectedRows()[0] : -1;

            var styles = MainHost.Instance.Project.StyleManager.GetAllArticleStyles(true).Where(style => !style.IsDeprecated);
            this.stylesGridControl.DataSource = makeDataSource(styles);

            // The handle is checked against the new data, because the list may have shrunk;
            // ForceInitialize builds the view so the row can be selected and scrolled into view
            // right away.
            if (select && oldSelectedRowHandle >= 0 && this.stylesGridView.IsValidRowHandle(oldSelectedRowHandle))
            {
                this.stylesGridControl.ForceInitialize();
                this.stylesGridView.SafeSelectSingleRow(oldSelectedRowHandle);
                this.stylesGridView.MakeRowVisible(oldSelectedRowHandle);
            }

            this.PerformUpdateUI(null);
        }

        /// <summary>
        /// Wraps each listed style in a StyleWrapper so the grid can read Name, CategoryName,
        /// RootCategoryName and Scope as fields and use the wrapper's compare methods for custom
        /// sorting.
        /// </summary>
        private static StyleWrapper[] makeDataSource(IEnumerable<WebArticleStyle> styles)
        {
            var result = new List<StyleWrapper>();

            if (styles != null)
            {
                // Only styles from the project's layout and the project's own scopes are listed
                // here. Any other scope is dropped even if the style manager returned it. A null
                // sequence yields an empty array rather than a null data source.
                result.AddRange(from style in styles
                    where style.LoadedFromScope == FolderScope.LocalLayout ||
                          style.LoadedFromScope == FolderScope.GlobalLayout ||
                          style.LoadedFromScope == FolderScope.PersonalLayout
                    select new StyleWrapper(style));
            }

            return result.ToArray();
        }

        /// <summary>
        /// A style from a global location can only be edited on a manufacturer installation; every
        /// other style passes this check.
        /// </summary>
        private static bool canEditLayout(IArticleStyleLike style)
        {
            return !isGlobalLayout(style) || LicenseManager.Instance.IsManufacturerInstallation;
        }

        /// <summary>
        /// Case-insensitive prefix match of the style's JSON folder against the four
        /// application-level folders; for example a style loaded from a subfolder of
        /// GlobalLayoutsFolder counts as global, and a style with no folder path never does.
        /// </summary>
        private static bool isGlobalLayout(IArticleStyleLike style)
        {
            var fsm = MainHost.Instance.FolderStorageManager;

            var loadedFromJsonFolderPath = style.LoadedFromJsonFolderPath;
            return loadedFromJsonFolderPath != null &&
                   (loadedFromJsonFolderPath.StartsWithNoCase(fsm.ApplicationsFolder.FullName) ||
                    loadedFromJsonFolderPath.StartsWithNoCase(fsm.GlobalLayoutsFolder.FullName) ||
                    loadedFromJsonFolderPath.StartsWithNoCase(fsm.BoilerplateFolder.FullName) ||
                    loadedFromJsonFolderPath.StartsWithNoCase(fsm.PackagingFolder.FullName));
        }

        /// <summary>
        /// The filter text is restored before InitiallyFillLists so that applyFilter already sees
        /// it when the grid is first filled; the stored text is used, or the current trimmed text
        /// if nothing was stored.
        /// </summary>
        private void ArticlesStylesOwnUserControl_Load(object sender, EventArgs e)
        {
            if (!DesignModeHelper.IsDesignMode)
            {
                this.filterTextBox.Properties.Buttons[0].Visible = false;
                this.filterTextBox.Text = PersistanceHelper.RestoreValue("PageItemStylesForm.filterTextBox.Text.Own", this.filterTextBox.Text.Trim());

                this.InitiallyFillLists();
                this.FillItemToControls();

                this.PerformUpdateUI(null);
            }
        }

        /// <summary>
        /// Relies on the button being enabled only while exactly one row is selected; the style is
        /// reloaded before editing, and on OK the grid is rebuilt with the old selection kept.
        /// </summary>
        private void buttonEdit_Click(object sender, EventArgs e)
        {
            var style = ((StyleWrapper) this.stylesGridView.GetRow(this.stylesGridView.GetSelectedRows()[0])).Style;
            style.CheckReload();
            using (var dlg = new ArticleStyleEditForm())
            {
                dlg.Initialize(style, OpenFor.Normal);
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    ArticleStylesForm.ClearCaches(false);
                    this.populateGrid(true);
                }
            }
        }

        /// <summary>
        /// A style still in use by name is refused before the user is even asked; the confirmation
        /// defaults to No (Button2), and after deletion the grid is rebuilt without reselecting
        /// because the deleted row is gone.
        /// </summary>
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            var style = ((StyleWrapper) this.stylesGridView.GetRow(this.stylesGridView.GetSelectedRows()[0])).Style;

            if (MainHost.Instance.Project.StyleManager.IsArticleStyleUsed(style.Name))
            {
                MainHost.Instance.MessageBoxShow(
                    this,
                    Resources.Str_UIPageItems_StyleCannotBeDeletedBecauseItIsCurrentlyInUse,
                    RuntimeBaseConfiguration.ApplicationTitle,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            var res = MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation
            {
                Owner = this,
                Text = Resources.Str_UIPageItems_DoYouReallyWantToDeleteTheSelectedStyle,
                Caption = RuntimeBaseConfiguration.ApplicationTitle,
                Buttons = MessageBoxButtons.YesNo,
                Icon = MessageBoxIcon.Question,
                DefaultButton = MessageBoxDefaultButton.Button2
            }.SetButtonText(DialogResult.Yes, Resources.SR_DeleteStyle).SetButtonText(DialogResult.No, Resources.SR_Cancel));

            if (res == DialogResult.Yes)
            {
                style.Delete();

                ArticleStylesForm.ClearCaches(false);

                this.populateGrid(false);
            }
        }

        private void buttonCopy_Click(object sender, EventArgs e)
        {
            var style = ((StyleWrapper) this.stylesGridView.GetRow(this.stylesGridView.GetSelectedRows()[0])).Style;

            doCopyStyle(style);
        }

        /// <summary>
        /// The source is reloaded before cloning so the copy starts from current data, and
        /// AdjustValuesForCopied prepares the clone before the editor opens in copy mode.
        /// </summary>
        private void doCopyStyle(WebArticleStyle sourceStyle)
        {
            sourceStyle.CheckReload();
            var newStyle = sourceStyle.Clone();
            newStyle.AdjustValuesForCopied();

            using (var dlg = new ArticleStyleEditForm())
            {
                dlg.Initialize(newStyle, OpenFor.Copy);
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    ArticleStylesForm.ClearCaches(false);

                    var savedLocation = dlg.StoreLocation;
                    // Only a copy stored in an own scope appears in this grid. A copy stored
                    // in the widget library is handed to the hosting form to refresh its other tab, and that
                    // is skipped if the host is not an ArticleStylesForm.
                    if (savedLocation != FolderScope.Local)
                    {
                        this.populateGrid(true);
                        // Selects the copy by name, because populateGrid only restores the
                        // previous row position.
                        this.selectStyle(newStyle);
                    }
                    else
                    {
                        var form = this.FindForm() as ArticleStylesForm;
                        if (form != null)
                            form.NotifyRefreshInternalTab(newStyle);
                    }
                }
            }
        }

        /// <summary>
        /// Linear scan over the data rows (handles 0 to DataRowCount-1) that selects the first row
        /// whose style name matches case-insensitively; a null style or a missing name leaves the
        /// selection as it was.
        /// </summary>
        private void selectStyle(WebArticleStyle style)
        {
            if (style != null)
            {
                for (var handle = 0; handle < this.stylesGridView.DataRowCount; handle++)
                {
                    var item = (StyleWrapper) this.stylesGridView.GetRow(handle);
                    if (item.Style.Name.EqualsNoCase(style.Name))
                    {
                        this.stylesGridView.ClearSelection();
                        this.stylesGridView.SelectRow(handle);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Saved under the same key that Load restores from, so the filter survives closing and
        /// reopening the form.
        /// </summary>
        private void ArticlesStylesOwnUserControl_FormClosing(object sender, FormClosingEventArgs e)
        {
            PersistanceHelper.SaveValue("PageItemStylesForm.filterTextBox.Text.Own", this.filterTextBox.Text.Trim());
        }
        
        private void stylesGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            this.PerformUpdateUI(null);
        }

        private void stylesGridView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // we do also need to catch updating the button when only less or more rows are selected.
            this.PerformUpdateUI(null);
        }

        /// <summary>
        /// Acts only when the double click hits a row; the UI is refreshed first so that
        /// buttonEdit.Enabled reflects the row just clicked before the edit is triggered.
        /// </summary>
        private void stylesGridView_DoubleClick(object sender, EventArgs e)
        {
            var gridView1 = (GridView) sender;
            var point = gridView1.GridControl.PointToClient(MousePosition);
            GridHitInfo gridHitInfo = gridView1.CalcHitInfo(point);
            if (gridHitInfo.InRow || gridHitInfo.InRowCell)
            {
                this.PerformUpdateUI(null);

                if (this.buttonEdit.Enabled) this.buttonEdit.PerformClick();
            }
        }

        /// <summary>
        /// Raised only for columns whose SortMode is Custom, which the designer sets on the root
        /// category, category and name columns; Handled must be true or the grid ignores Result;
        /// any other column throws.
        /// </summary>
        private void stylesGridView_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
        {
            var object1 = (StyleWrapper)e.RowObject1;
            var object2 = (StyleWrapper)e.RowObject2;

            if (e.Column == this.rootCategoryGridColumn)
            {
                e.Result = object1.CompareRootCategory(object2);
                e.Handled = true;
            }
            else if (e.Column == this.categoryGridColumn)
            {
                e.Result = object1.CompareCategory(object2);
                e.Handled = true;
            }
            else if (e.Column == this.nameGridColumn)
            {
                e.Result = object1.CompareStyle(object2);
                e.Handled = true;
            }
            else
            {
                throw new ZpMainException();
            }
        }

        /// <summary>
        /// Restarting the timer on every change means the filter is applied only once typing pauses
        /// for a full interval.
        /// </summary>
        private void filterTextBox_EditValueChanged(object sender, EventArgs e)
        {
            this.filterTimer.Stop();
            this.filterTimer.Start();
        }

        /// <summary>
        /// Stopping first makes the timer fire once per pause; the lower-cased comparison skips
        /// re-filtering when only letter case changed, e.g. "Red" to "red".
        /// </summary>
        private void filterTimer_Tick(object sender, EventArgs e)
        {
            this.filterTimer.Stop();

            var filter = this.filterTextBox.Text.Trim().ToLowerInvariant();

            if (this._previousFilter != filter)
            {
                this._previousFilter = filter;

                this.SuspendLayout();
                applyFilter();
                this.ResumeLayout(false);
            }
        }

        /// <summary>
        /// The timer is stopped after the text is cleared and _previousFilter is set to empty, so
        /// no pending tick reapplies the same empty filter.
        /// </summary>
        private void filterTextBox_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            this.filterTextBox.Text = string.Empty;
            this.filterTextBox.Properties.Buttons[0].Visible = false;
            this.filterTimer.Stop();
            this._previousFilter = string.Empty;
            this.applyFilter();
        }

        /// <summary>
        /// Opens the editor on a fresh style; on OK the grid is rebuilt keeping the previous row
        /// position, not selecting the new style.
        /// </summary>
        private void buttonNew_Click(object sender, EventArgs e)
        {
            using (var dlg = new ArticleStyleEditForm())
            {
                dlg.Initialize(new WebArticleStyle(), OpenFor.New);
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    ArticleStylesForm.ClearCaches(false);
                    this.populateGrid(true);
                }
            }
        }
        
        /// <summary>
        /// Alt+F without Ctrl or Shift is marked as an input key on the form so the KeyDown handler
        /// below receives it; the check on Visible limits this to when this control is shown.
        /// </summary>
        private void ArticlesStylesOwnUserControl_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (this.Visible && e.Alt && e.KeyCode == Keys.F && !e.Control && !e.Shift)
            {
                e.IsInputKey = true;
            }
        }

        private void ArticlesStylesOwnUserControl_KeyDown(object sender, KeyEventArgs e)
        {
            if (this.Visible && e.Alt && e.KeyCode == Keys.F && !e.Control && !e.Shift)
            {
                this.filterTextBox.Focus();
            }
        }

        /// <summary>
        /// Opens the folder the selected style was loaded from through the shell; the button is
        /// enabled only for a single selected style that passes the edit checks.
        /// </summary>
        private void buttonFolder_Click(object sender, EventArgs e)
        {
            var style = ((StyleWrapper) this.stylesGridView.GetRow(this.stylesGridView.GetSelectedRows()[0])).Style;
            var selectedFolder = style.LoadedFromJsonFolderPath;
            
            MainHost.Instance.ShellExecute(selectedFolder);
        }

        /// <summary>
        /// Rebuilds the grid and then selects the given style by name, for callers outside this
        /// control such as a hosting form.
        /// </summary>
        public void FillGridAndSelect(WebArticleStyle style)
        {
            populateGrid(true);
            selectStyle(style);
        }
    }
}
