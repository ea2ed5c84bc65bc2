/*
 * Shows the project's non-deprecated article styles that were loaded from the local scope and that
 * the license allows to be inserted, in a grid grouped by root category and then category, with
 * buttons to create, edit, copy and delete styles, open a style's folder and edit categories. On
 * load the control restores the saved filter text, applies it, binds the grid through populateGrid
 * and runs the UI update, which sets the buttons from the single selected row and the installation
 * type. Each change to the filter box restarts a timer, and its tick turns the trimmed text into a
 * LIKE filter over name, category and root category. The filter text is saved again when the
 * owning form closes. Every dialog that returns OK clears the style caches and rebuilds the grid
 * before the selection is restored.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.Main.App;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.PageContent.Articles.Styles.Categories;
using NorvoFen.Main.PageContent.Articles.Styles.EditStyle;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBusinessLogic.Layouts.Scopes;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.ExtendedControls.Core.Skinning.CustomGrid;
using ZetaLongPaths;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using NorvoFen.LicensingV16;
using EltaTor.Tools.Storage;

namespace NorvoFen.Main.PageContent.Articles.Styles.Overview
{
    public partial class ArticlesStylesInternalUserControl : DevExpressXtraUserControlBase
    {
        /// <summary>
        /// Lower-cased, trimmed filter text last applied by the timer tick; it starts null, so the
        /// first tick always applies, and a later change in letter case or surrounding spaces alone
        /// does not re-filter.
        /// </summary>
        private string _previousFilter;
        /// <summary>
        /// Designer position of the copy button, kept so DoUpdateUI can move the button back after
        /// placing it in the new button's slot.
        /// </summary>
        private readonly Point _initialButtonCopyLocation;

        public ArticlesStylesInternalUserControl() {
            InitializeComponent();

            // In the designer only the designed layout is built; grid setup, the timer interval
            // and the key handlers are skipped.
            if (DesignModeHelper.IsDesignMode) { return; }

            stylesGridView.Init();

            // Debounce delay: the system mouse hover time, but never less than 900 ms.
            filterTimer.Interval = Math.Max(SystemInformation.MouseHoverTime, 900);

            // Return is made an input key and then marked handled in the filter box, so the box
            // consumes it instead of the form processing it further.
            filterTextBox.PreviewKeyDown += (_, e) => e.IsInputKey = (e.KeyCode == Keys.Return);
            filterTextBox.KeyDown += (_, e) => e.Handled = (e.KeyCode == Keys.Return);

            // Read after InitializeComponent, which sets the location this value records.
            _initialButtonCopyLocation = buttonCopy.Location;
        }

        /// <summary>
        /// Returns without changes in the designer, while the application is exiting, or when the
        /// controller declines this update.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information) {
            if (DesignModeHelper.IsDesignMode) { return; }
            if (AppHost.MainHost.Instance.IsExiting) { return; }

            if (!UuiController.ShouldProcess(information)) { return; }
            base.DoUpdateUI(information);

            bool isOneRowSelected = stylesGridView.IsOneDataRowSelected();

            // style is null unless exactly one data row is selected, and the allowance helper then
            // decides the button states for that null.
            WebArticleStyle style =
                isOneRowSelected ? ((StyleWrapper)stylesGridView.GetRow(
                    stylesGridView.GetSelectedRows()[0])).Style : null;

            bool canEditOrDeleteStyle =
                ScopeAllowanceHelper.CanEditOrDeleteStyle(style);

            buttonCopy.Enabled = isOneRowSelected; //copy is always possible, since it does not alter the original

            if (LicenseManager.Instance.IsManufacturerInstallation) {
                //for manufacturer, the buttons are always there and enabled or disabled depending on the scope of the style
                buttonNew.Enabled = true;
                buttonEdit.Enabled = canEditOrDeleteStyle;
                buttonDelete.Enabled = canEditOrDeleteStyle;
                buttonFolder.Enabled = canEditOrDeleteStyle;
            }
            else {
                //otherwise, in non-manufacturer installations, the buttons are not available if the style scope is global
                //so as not to frighten the users, we don't show the buttons, instead we move the copy-button to the position of the new-button

                buttonNew.Visible = canEditOrDeleteStyle;
                buttonEdit.Visible = canEditOrDeleteStyle;
                buttonDelete.Visible = canEditOrDeleteStyle;
                buttonFolder.Visible = canEditOrDeleteStyle;

                // Example: in a non-manufacturer installation a style that may not be edited hides
                // the new button and moves copy from (544, 99) to the new button's (544, 0); an
                // editable style puts it back at (544, 99).
                buttonCopy.Location = canEditOrDeleteStyle ? _initialButtonCopyLocation : buttonNew.Location;
            }
        }

        public override void InitiallyFillLists() {
            base.InitiallyFillLists();

            // Set once here rather than in DoUpdateUI, since it depends only on the installation
            // type.
            buttonCategories.Visible = LicenseManager.Instance.IsManufacturerInstallation;

            // The filter is applied before binding, so restored filter text limits the rows from
            // the first display.
            applyFilter();
            populateGrid(false);

            // FindForm returns null while the control is not on a form; the close-time save and
            // the Alt+F handlers are then not attached.
            Form frm = FindForm();
            if (frm != null) {
                frm.FormClosing += ArticlesStylesInternalUserControl_FormClosing;
                frm.PreviewKeyDown += ArticlesStylesInternalUserControl_PreviewKeyDown;
                frm.KeyDown += ArticlesStylesInternalUserControl_KeyDown;
            }
        }

        /// <summary>
        /// Empty text clears and disables the filter and hides the clear button. Otherwise % and _
        /// are wrapped in brackets to match literally and a single quote is doubled for the string
        /// literal; for example "5%_o'k" becomes "5[%][_]o''k", giving "[Name] LIKE '%5[%][_]o''k%'
        /// OR …".
        /// </summary>
        private void applyFilter() {
            string filterText = filterTextBox.Text.Trim();

            if (string.IsNullOrEmpty(filterText)) {
                stylesGridView.ActiveFilterString = string.Empty;
                stylesGridView.ActiveFilterEnabled = false;

                filterTextBox.Properties.Buttons[0].Visible = false;
            }
            else {
                string s = filterText;
                s = s.Replace("%", "[%]");
                s = s.Replace("_", "[_]");
                s = s.Replace("'", "''");

                stylesGridView.ActiveFilterString = string.Format(
                    "[Name] LIKE '%{0}%' OR [CategoryName] LIKE '%{0}%' OR [RootCategoryName] LIKE '%{0}%'", s);
                stylesGridView.ActiveFilterEnabled = true;

                filterTextBox.Properties.Buttons[0].Visible = true;
            }
        }

        private void populateGrid(bool select) {
            // Only the row handle is remembered, so after a rebuild the same position is
            // reselected, which may hold a different style if rows were added or removed.
            int previouslySelectedRowHandle =
                stylesGridView.SelectedRowsCount == 1 ? stylesGridView.GetSelectedRows()[0] : -1;

            IEnumerable<WebArticleStyle> styles = MainHost.Instance.Project.StyleManager.GetAllArticleStyles(false)
                .Where(style => !style.IsDeprecated);
            stylesGridControl.DataSource = makeDataSource(styles);

            // Reselection needs select true, a previous single selection and a handle still valid
            // for the new data.
            if (@select && (previouslySelectedRowHandle >= 0) &&
                stylesGridView.IsValidRowHandle(previouslySelectedRowHandle)) {
                // ForceInitialize makes the grid build its rows from the new data source before a
                // row is selected.
                stylesGridControl.ForceInitialize();
                stylesGridView.SafeSelectSingleRow(previouslySelectedRowHandle);
                stylesGridView.MakeRowVisible(previouslySelectedRowHandle);
            }

            // Refreshes the button states for whatever selection the rebuild left.
            base.PerformUpdateUI(null);
        }

        /// <summary>
        /// Always returns an array, never null.
        /// </summary>
        private static StyleWrapper[] makeDataSource(IEnumerable<WebArticleStyle> styles) {
            List<StyleWrapper> result = new List<StyleWrapper>();
            if (styles != null) {
                // Only styles loaded from the widget library scope are listed, and only those the
                // current license allows to be inserted. A null sequence gives an empty grid.
                result.AddRange(styles.Where(style => (style.LoadedFromScope == FolderScope.Local) &&
                                                      hasLicense(style))
                    .Select(style => new StyleWrapper(style)));
            }

            return result.ToArray();
        }

        private static bool hasLicense(WebArticleStyle style) {
            return ArticleStyleHelper.HasSufficientLicenseToInsertStyle(style);
        }

        private void ArticlesStylesInternalUserControl_Load(object sender, EventArgs e) {
            if (DesignModeHelper.IsDesignMode) { return; }

            filterTextBox.Properties.Buttons[0].Visible = false;

            //restore settings
            filterTextBox.Text =
                PersistanceHelper.RestoreValue("PageItemStylesForm.filterTextBox.Text", filterTextBox.Text.Trim());

            InitiallyFillLists();
            FillItemToControls();

            base.PerformUpdateUI(null);
        }

        private void buttonEdit_Click(object sender, EventArgs e) {
            // Uses the first selected row; the style is reloaded before editing, and after OK the
            // caches are cleared and the grid rebuilt with the previous position reselected.
            WebArticleStyle selectedStyle =
                ((StyleWrapper)stylesGridView.GetRow(stylesGridView.GetSelectedRows()[0])).Style;

            selectedStyle.CheckReload();

            using (ArticleStyleEditForm form = new ArticleStyleEditForm()) {
                form.Initialize(selectedStyle, OpenFor.Normal);
                if (form.ShowDialog(this) == DialogResult.OK) {
                    ArticleStylesForm.ClearCaches(false);
                    populateGrid(true);
                }
            }
        }

        private void buttonDelete_Click(object sender, EventArgs e) {
            WebArticleStyle selectedStyle =
                ((StyleWrapper)stylesGridView.GetRow(stylesGridView.GetSelectedRows()[0])).Style;

            // A style whose name the project still uses cannot be deleted and only a warning is
            // shown; otherwise the user must confirm, with No as the default button.
            if (MainHost.Instance.Project.StyleManager.IsArticleStyleUsed(selectedStyle.Name)) {
                MainHost.Instance.MessageBoxShow(
                    this,
                    Resources.Str_UIPageItems_StyleCannotBeDeletedBecauseItIsCurrentlyInUse,
                    RuntimeBaseConfiguration.ApplicationTitle,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }
            else {
                if (MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation() {
                        Owner = this,
                        Text = Resources.Str_UIPageItems_DoYouReallyWantToDeleteTheSelectedStyle,
                        Caption = RuntimeBaseConfiguration.ApplicationTitle,
                        Buttons = MessageBoxButtons.YesNo,
                        Icon = MessageBoxIcon.Question,
                        DefaultButton = MessageBoxDefaultButton.Button2
                    }.SetButtonText(DialogResult.Yes, Resources.SR_DeleteStyle)
                        .SetButtonText(DialogResult.No, Resources.SR_Cancel)) == DialogResult.Yes) {
                    selectedStyle.Delete();
                    ArticleStylesForm.ClearCaches(false);

                    // No reselection, since the deleted row's handle no longer points at that
                    // style.
                    populateGrid(false);
                }
            }
        }

        private void buttonCopy_Click(object sender, EventArgs e) {
            WebArticleStyle selectedStyle =
                ((StyleWrapper)stylesGridView.GetRow(stylesGridView.GetSelectedRows()[0])).Style;

            doCopyStyle(selectedStyle);
        }

        /// <summary>
        /// Reloads the source, clones it and adjusts the clone as a copy before opening the editor
        /// in copy mode. A copy stored in the local scope is listed, so the grid is rebuilt and the
        /// copy selected by name; a copy stored elsewhere is reported to the owning
        /// ArticleStylesForm, if the control sits on one.
        /// </summary>
        private void doCopyStyle(WebArticleStyle sourceStyle) {
            sourceStyle.CheckReload();

            WebArticleStyle newStyle = sourceStyle.Clone();
            newStyle.AdjustValuesForCopied();

            using (ArticleStyleEditForm form = new ArticleStyleEditForm()) {
                form.Initialize(newStyle, OpenFor.Copy);
                if (form.ShowDialog(this) == DialogResult.OK) {
                    ArticleStylesForm.ClearCaches(false);

                    if (form.StoreLocation == FolderScope.Local) {
                        populateGrid(@select: true);
                        selectStyle(newStyle);
                    }
                    else {
                        // the new style is stored globally, so it does not go into this list;
                        // the owning form is notified instead.
                        if (FindForm() is ArticleStylesForm frm) frm.NotifyRefreshOwnTab(newStyle);
                    }
                }
            }
        }

        /// <summary>
        /// Scans the data rows in order and selects the first whose style name matches
        /// case-insensitively; the selection is cleared only on a match, so a null style or no
        /// match leaves it as it was.
        /// </summary>
        private void selectStyle(WebArticleStyle style) {
            if (style != null) {
                for (int i = 0; i < stylesGridView.DataRowCount; i++) {
                    StyleWrapper wrapper = (StyleWrapper)stylesGridView.GetRow(i);
                    if (wrapper.Style.Name.EqualsNoCase(style.Name)) {
                        stylesGridView.ClearSelection();
                        stylesGridView.SelectRow(i);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same key that Load restores from, so the filter text carries over to the next
        /// time the control is shown.
        /// </summary>
        private void ArticlesStylesInternalUserControl_FormClosing(object sender, FormClosingEventArgs e) {
            //save settings
            PersistanceHelper.SaveValue("PageItemStylesForm.filterTextBox.Text", filterTextBox.Text.Trim());
        }

        private void stylesGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e) {
            base.PerformUpdateUI(null);
        }

        private void stylesGridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e) {
            base.PerformUpdateUI(null);
        }

        /// <summary>
        /// Acts only on a double-click inside a row or cell; headers, group rows and empty space
        /// are ignored. The UI update runs first so buttonEdit.Enabled matches the current
        /// selection before the click is performed.
        /// </summary>
        private void stylesGridView_DoubleClick(object sender, EventArgs e) {
            DevExpress.XtraGrid.Views.Grid.GridView view = (DevExpress.XtraGrid.Views.Grid.GridView)sender;

            Point pt = view.GridControl.PointToClient(Control.MousePosition);
            GridHitInfo hitInfo = view.CalcHitInfo(pt);

            if (hitInfo.InRow || hitInfo.InRowCell) {
                base.PerformUpdateUI(null);
                if (buttonEdit.Enabled) buttonEdit.PerformClick();
            }
        }

        private void buttonCategories_Click(object sender, EventArgs e) {
            using (ArticleStylesRootCategoriesEditForm form = new ArticleStylesRootCategoriesEditForm()) {
                form.ShowDialog(this);
            }
        }

        /// <summary>
        /// Each column that sorts in custom mode has to be handled here; any other column throws,
        /// so a new custom-sorted column needs its own branch.
        /// </summary>
        private void stylesGridView_CustomColumnSort(object sender, CustomColumnSortEventArgs e) {
            StyleWrapper wrapper1 = (StyleWrapper)e.RowObject1;
            StyleWrapper wrapper2 = (StyleWrapper)e.RowObject2;

            if (e.Column == rootCategoryGridColumn) {
                e.Result = wrapper1.CompareRootCategory(wrapper2);
                e.Handled = true;
            }
            else if (e.Column == categoryGridColumn) {
                e.Result = wrapper1.CompareCategory(wrapper2);
                e.Handled = true;
            }
            else if (e.Column == nameGridColumn) {
                e.Result = wrapper1.CompareStyle(wrapper2);
                e.Handled = true;
            }
            else { throw new ZpMainException(); }
        }

        /// <summary>
        /// Restarting the timer on each change means the filter is applied only once typing pauses
        /// for the whole interval.
        /// </summary>
        private void filterTextBox_EditValueChanged(object sender, EventArgs e) {
            filterTimer.Stop();
            filterTimer.Start();
        }

        private void filterTimer_Tick(object sender, EventArgs e) {
            // Stopped first so each pause in typing gives a single tick; layout is suspended while
            // the filter is rebuilt.
            filterTimer.Stop();

            string currentFilter = filterTextBox.Text.Trim().ToLowerInvariant();
            if (_previousFilter != currentFilter) {
                _previousFilter = currentFilter;

                SuspendLayout();
                applyFilter();
                ResumeLayout(false);
            }
        }

        /// <summary>
        /// Setting Text raises EditValueChanged, which starts the timer; it is stopped right after
        /// and the filter applied at once, with _previousFilter reset to match the empty text.
        /// </summary>
        private void filterTextBox_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) {
            filterTextBox.Text = string.Empty;
            filterTextBox.Properties.Buttons[0].Visible = false;
            filterTimer.Stop();
            _previousFilter = string.Empty;

            applyFilter();
        }

        /// <summary>
        /// After OK the grid is rebuilt with the previous position reselected, and the owning
        /// ArticleStylesForm, if any, is told about the dialog's original style.
        /// </summary>
        private void buttonNew_Click(object sender, EventArgs e) {
            using (ArticleStyleEditForm form = new ArticleStyleEditForm()) {
                form.Initialize(new WebArticleStyle(), OpenFor.New);
                if (form.ShowDialog(this) == DialogResult.OK) {
                    ArticleStylesForm.ClearCaches(false);

                    populateGrid(true);

                    if (FindForm() is ArticleStylesForm frm) frm.NotifyRefreshOwnTab(form.OriginalStyle);
                }
            }
        }

        /// <summary>
        /// Alt+F alone, while the control is visible, is marked as an input key so the form's
        /// KeyDown handler below receives it.
        /// </summary>
        private void ArticlesStylesInternalUserControl_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e) {
            if (Visible && e.Alt && (e.KeyCode == Keys.F) && !e.Control && !e.Shift) {
                e.IsInputKey = true;
            }
        }

        /// <summary>
        /// Same key test as in PreviewKeyDown; a match moves focus to the filter box.
        /// </summary>
        private void ArticlesStylesInternalUserControl_KeyDown(object sender, KeyEventArgs e) {
            if (Visible && e.Alt && (e.KeyCode == Keys.F) && !e.Control && !e.Shift) {
                filterTextBox.Focus();
            }
        }

        /// <summary>
        /// Opens the folder the selected style was loaded from, through the host's shell execute.
        /// </summary>
        private void buttonFolder_Click(object sender, EventArgs e) {
            WebArticleStyle selectedStyle =
                ((StyleWrapper)stylesGridView.GetRow(stylesGridView.GetSelectedRows()[0])).Style;
            MainHost.Instance.ShellExecute(selectedStyle.LoadedFromJsonFolderPath);
        }

        /// <summary>
        /// Rebuilds the grid, reselecting the previous position, and then selects the given style
        /// by name when it is listed.
        /// </summary>
        public void FillGridAndSelect(WebArticleStyle style) {
            populateGrid(true);
            selectStyle(style);
        }
    }
}
