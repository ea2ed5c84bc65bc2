/*
 * Lists the project's article styles in a grouped grid and lets the user filter them and create,
 * edit, copy or delete a style, or open the folder it was loaded from. populateGrid reads every
 * non-deprecated style from the project's style manager, and makeDataSource keeps those loaded
 * from the project root that the license allows, wrapping each in a StyleWrapper for binding.
 * Typing in the filter box restarts filterTimer, and its tick turns the text into a LIKE filter
 * over three wrapper fields. DoUpdateUI recomputes the buttons after grid rebuilds and selection
 * or focus changes. The filter text is restored on Load and saved when the parent form closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using System.Linq;
using ZetaLongPaths;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.App;
using NorvoFen.Main.Articles.Styles.Categories;
using NorvoFen.Main.Articles.Styles.EditStyle;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBusinessLogic.Layouts.Scopes;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using SolsaRel.General.UIUpdating;
using SolsaRel.Skinning.CustomButton.Normal;
using SolsaRel.Skinning.CustomButtonEdit;
using SolsaRel.Skinning.CustomGrid;
using SolsaRel.Skinning.CustomUserControl;
using SolsaRel.Specialized.MessageBox;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles;
using NorvoFen.RuntimeBase.Configuration;
using System.Collections.Generic;
using EltaTor.Tools.Storage;
using NorvoFen.LicensingV14;

// ReSharper disable LocalizableElement

namespace NorvoFen.Main.Articles.Styles.Overview
{
    public class ArticlesStylesInternalUserControl : DevExpressXtraUserControlBase
    {
        /// <summary>
        /// Trimmed, lower-cased filter text last applied by filterTimer_Tick, so a tick whose text
        /// differs only in case or surrounding spaces does nothing; set to null by the clear button
        /// so the next tick applies again.
        /// </summary>
        private string _previousFilter;
        /// <summary>
        /// Designer position of buttonCopy, captured at runtime so DoUpdateUI can move the copy
        /// button back after shifting it into buttonNew's slot.
        /// </summary>
        private readonly Point _initialButtonCopyLocation;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer filterTimer;
        private MySimpleButton buttonFolder;
        private MySimpleButton buttonCategories;
        private MyButtonEdit filterTextBox;
        private MyGridControl stylesGridControl;
        private MyGridView stylesGridView;
        private DevExpress.XtraGrid.Columns.GridColumn rootCategoryGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn categoryGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn nameGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn locationGridColumn;
        private MySimpleButton buttonCopy;
        private MySimpleButton buttonDelete;
        private MySimpleButton buttonNew;
        private MySimpleButton buttonEdit;

        public ArticlesStylesInternalUserControl() {
            InitializeComponent();

            // Grid init, timer interval and key handlers are set up only at runtime, not in the
            // designer.
            if (!DesignMode) {
                stylesGridView.Init();

                // Debounce delay is the system hover time but at least 900 ms, e.g. a hover time
                // of 400 gives 900.
                this.filterTimer.Interval = Math.Max(SystemInformation.MouseHoverTime, 900);

                // PreviewKeyDown makes Return an input key for the edit, and KeyDown marks it
                // handled, so Return is consumed by the filter box.
                this.filterTextBox.PreviewKeyDown += (s, e) => { e.IsInputKey = e.KeyCode == Keys.Return || e.KeyCode == Keys.Return; };
                this.filterTextBox.KeyDown += (s, e) => { e.Handled = e.KeyCode == Keys.Return || e.KeyCode == Keys.Return; };

                this._initialButtonCopyLocation = this.buttonCopy.Location;
            }
        }

        #region Updating UI

        /// <summary>
        /// Runs only when not in the designer, the host is not exiting and the controller accepts
        /// this update.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information) {
            if (!DesignMode && !MainHost.Instance.IsExiting && this.UuiController.ShouldProcess(information)) {
                base.DoUpdateUI(information);

                bool oneDataRowSelected = this.stylesGridView.IsOneDataRowSelected();
                // A style is read only when exactly one data row is selected; otherwise null goes
                // to CanEditOrDeleteStyle.
                WebArticleStyle style = oneDataRowSelected ? ((StyleWrapper)this.stylesGridView.GetRow(this.stylesGridView.GetSelectedRows()[0])).Style : null;
                bool valueAndState = ScopeAllowanceHelper.CanEditOrDeleteStyle(style);

                this.buttonCopy.Enabled = oneDataRowSelected;

                // Manufacturer installations keep the buttons visible and toggle Enabled; other
                // installations toggle Visible instead, leaving Enabled as it is.
                if (LicenseManager.Instance.IsManufacturerInstallation) {
                    this.buttonNew.Enabled = true;
                    this.buttonEdit.Enabled = valueAndState;
                    this.buttonDelete.Enabled = valueAndState;
                    this.buttonFolder.Enabled = valueAndState;
                } else {
                    this.buttonNew.Visible = valueAndState;
                    this.buttonEdit.Visible = valueAndState;
                    this.buttonDelete.Visible = valueAndState;
                    this.buttonFolder.Visible = valueAndState;

                    // With the other buttons hidden, Copy moves up to New's position so it sits at
                    // the top of the column.
                    this.buttonCopy.Location = valueAndState ? this._initialButtonCopyLocation : this.buttonNew.Location;
                }
            }
        }

        /// <summary>
        /// Order matters: the filter is applied before the grid is filled, and the selection is not
        /// restored on this first fill. The handlers are attached to the parent form only if
        /// FindForm finds one at this point.
        /// </summary>
        public override void InitiallyFillLists() {
            base.InitiallyFillLists();

            this.buttonCategories.Visible = LicenseManager.Instance.IsManufacturerInstallation;

            this.applyFilter();
            this.populateGrid(false);

            Form parentForm = FindForm();
            if (parentForm != null) {
                parentForm.FormClosing += ArticlesStylesInternalUserControl_FormClosing;
                parentForm.PreviewKeyDown += ArticlesStylesInternalUserControl_PreviewKeyDown;
                parentForm.KeyDown += ArticlesStylesInternalUserControl_KeyDown;
            }
        }

        /// <summary>
        /// Builds a DevExpress criteria string from the trimmed text; empty text clears and
        /// disables the filter.
        /// </summary>
        private void applyFilter() {
            string text = this.filterTextBox.Text.Trim();

            if (String.IsNullOrEmpty(text)) {
                this.stylesGridView.ActiveFilterString = String.Empty;
                this.stylesGridView.ActiveFilterEnabled = false;

                // Button 0 is the clear button, shown only while a filter is active.
                this.filterTextBox.Properties.Buttons[0].Visible = false;
            } else {
                string escaped = text;
                // Brackets make % and _ literal in LIKE, and doubling ' keeps the text inside the
                // quoted literal; e.g. 5%_a'b becomes 5[%][_]a''b, matched as '%5[%][_]a''b%'.
                escaped = escaped.Replace("%", "[%]");
                escaped = escaped.Replace("_", "[_]");
                escaped = escaped.Replace("'", "''");

                this.stylesGridView.ActiveFilterString = String.Format("[Name] LIKE '%{0}%' OR [CategoryName] LIKE '%{0}%' OR [RootCategoryName] LIKE '%{0}%'", escaped);
                this.stylesGridView.ActiveFilterEnabled = true;

                this.filterTextBox.Properties.Buttons[0].Visible = true;
            }
        }

        /// <summary>
        /// With select true, the previously selected row handle is reselected after rebinding if it
        /// is still valid; this restores a position, not a particular style.
        /// </summary>
        private void populateGrid(bool select) {
            // Store selected index
            int selectedRow = this.stylesGridView.SelectedRowsCount == 1 ? this.stylesGridView.GetSelectedRows()[0] : -1;

            // Get all styles!
            var allStyles = MainHost.Instance.WebProject.StyleManager.GetAllArticleStyles().Where(style => !style.IsDeprecated);

            // Update data source
            this.stylesGridControl.DataSource = makeDataSource(allStyles);

            // Select selectedRow
            if (@select && selectedRow >= 0 && this.stylesGridView.IsValidRowHandle(selectedRow)) {
                // ForceInitialize runs before the row is selected and scrolled into view.
                this.stylesGridControl.ForceInitialize();
                this.stylesGridView.SafeSelectSingleRow(selectedRow);
                this.stylesGridView.MakeRowVisible(selectedRow);
            }

            // Update UI
            this.PerformUpdateUI();
        }

        /// <summary>
        /// Null input yields an empty array; only project-root styles passing the license check are
        /// wrapped.
        /// </summary>
        private static StyleWrapper[] makeDataSource(IEnumerable<WebArticleStyle> styles) {
            var result = new List<StyleWrapper>();

            if (styles != null)
                result.AddRange(styles.Where(style => style.LoadedFromScope == FolderScope.ProjectRoot && hasLicense(style)).Select(style => new StyleWrapper(style)));

            return result.ToArray();
        }

        private static bool hasLicense(WebArticleStyle style) {
            return ArticleStyleHelper.HasSufficientLicenseToInsertStyle(style);
        }

        #endregion

        /// <summary>
        /// The filter text is restored before InitiallyFillLists so applyFilter uses it; a stored
        /// value that is not a string becomes null through the as cast.
        /// </summary>
        private void ArticlesStylesInternalUserControl_Load(object sender, EventArgs e) {
            if (!DesignMode) {
                this.filterTextBox.Properties.Buttons[0].Visible = false;
                this.filterTextBox.Text = PersistanceHelper.RestoreValue("PageItemStylesForm.filterTextBox.Text", this.filterTextBox.Text.Trim()) as string;

                this.InitiallyFillLists();
                this.FillItemToControls();
                this.PerformUpdateUI();
            }
        }

        /// <summary>
        /// Uses the first selected row and reloads the style before the dialog opens; on OK the
        /// caches are cleared and the grid is refilled with the selection kept.
        /// </summary>
        private void buttonEdit_Click(object sender, EventArgs e) {
            WebArticleStyle style = ((StyleWrapper)this.stylesGridView.GetRow(this.stylesGridView.GetSelectedRows()[0])).Style;
            style.CheckReload();

            using (ArticleStyleEditForm editForm = new ArticleStyleEditForm()) {
                editForm.Initialize(style, OpenFor.Normal);

                if (editForm.ShowDialog(this) == DialogResult.OK) {
                    ArticleStylesForm.ClearCaches();
                    this.populateGrid(true);
                }
            }
        }

        /// <summary>
        /// A style in use is refused with a warning; otherwise the confirmation defaults to the
        /// second button, No.
        /// </summary>
        private void buttonDelete_Click(object sender, EventArgs e) {
            // ReSharper disable once LocalizableElement

            WebArticleStyle style = ((StyleWrapper)this.stylesGridView.GetRow(this.stylesGridView.GetSelectedRows()[0])).Style;

            if (MainHost.Instance.WebProject.StyleManager.IsArticleStyleUsed(style.Name)) {
                MainHost.Instance.MessageBoxShow(this, Resources.Str_UIPageItems_StyleCannotBeDeletedBecauseItIsCurrentlyInUse, RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            } else if (MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation {
                                                                                        Owner         = this,
                                                                                        Text          = Resources.Str_UIPageItems_DoYouReallyWantToDeleteTheSelectedStyle,
                                                                                        Caption       = RuntimeBaseConfiguration.ApplicationTitle,
                                                                                        Buttons       = MessageBoxButtons.YesNo,
                                                                                        Icon          = MessageBoxIcon.Question,
                                                                                        DefaultButton = MessageBoxDefaultButton.Button2
                                                                                    }.SetButtonText(DialogResult.Yes, Resources.SR_DeleteStyle).SetButtonText(DialogResult.No, Resources.SR_Cancel)) == DialogResult.Yes) {
                // After deletion the caches are cleared and the grid is refilled without restoring
                // the selection, because the old row is gone.
                style.Delete();

                ArticleStylesForm.ClearCaches();
                this.populateGrid(false);
            }
        }

        private void buttonCopy_Click(object sender, EventArgs e) {
            WebArticleStyle sourceStyle = ((StyleWrapper)this.stylesGridView.GetRow(this.stylesGridView.GetSelectedRows()[0])).Style;
            this.doCopyStyle(sourceStyle);
        }

        /// <summary>
        /// Edits a clone whose values are adjusted for a copy, leaving the source untouched. When
        /// the copy is stored at the project root, it appears in this grid and is selected by name;
        /// otherwise the parent ArticleStylesForm, if any, is told to refresh the tab for that
        /// style.
        /// </summary>
        private void doCopyStyle(WebArticleStyle sourceStyle) {
            sourceStyle.CheckReload();

            WebArticleStyle copiedStyle = sourceStyle.Clone();
            copiedStyle.AdjustValuesForCopied();

            using (ArticleStyleEditForm editForm = new ArticleStyleEditForm()) {
                editForm.Initialize(copiedStyle, OpenFor.Copy);

                if (editForm.ShowDialog(this) == DialogResult.OK) {
                    ArticleStylesForm.ClearCaches();

                    if (editForm.StoreLocation == FolderScope.ProjectRoot) {
                        this.populateGrid(true);
                        this.selectStyle(copiedStyle);
                    } else {
                        ArticleStylesForm parentForm;
                        if ((parentForm = FindForm() as ArticleStylesForm) != null)
                            parentForm.NotifyRefreshOwnTab(copiedStyle);
                    }
                }
            }
        }

        /// <summary>
        /// Linear, case-insensitive name scan over the data rows; the first match becomes the only
        /// selected row, and nothing changes for null or no match.
        /// </summary>
        private void selectStyle(WebArticleStyle style) {
            if (style != null) {
                for (int rowIndex = 0; rowIndex < this.stylesGridView.DataRowCount; rowIndex++) {
                    StyleWrapper wrapper = (StyleWrapper)this.stylesGridView.GetRow(rowIndex);
                    if (wrapper.Style.Name.EqualsNoCase(style.Name)) {
                        this.stylesGridView.ClearSelection();
                        this.stylesGridView.SelectRow(rowIndex);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Saves under the same key that Load restores.
        /// </summary>
        private void ArticlesStylesInternalUserControl_FormClosing(object sender, FormClosingEventArgs e) {
            PersistanceHelper.SaveValue("PageItemStylesForm.filterTextBox.Text", this.filterTextBox.Text.Trim());
        }

        /// <summary>
        /// Focus and selection changes both refresh button state.
        /// </summary>
        private void stylesGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e) {
            this.PerformUpdateUI();
        }

        private void stylesGridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e) {
            this.PerformUpdateUI();
        }

        /// <summary>
        /// Only a hit on a row or cell counts. The UI is updated first so buttonEdit.Enabled
        /// matches the current selection before Edit is triggered.
        /// </summary>
        private void stylesGridView_DoubleClick(object sender, EventArgs e) {
            MyGridView gridView = (MyGridView)sender;

            Point mousePosition = gridView.GridControl.PointToClient(Control.MousePosition);
            var hitInfo = gridView.CalcHitInfo(mousePosition);

            if (hitInfo.InRow || hitInfo.InRowCell) {
                this.PerformUpdateUI();
                if (this.buttonEdit.Enabled)
                    this.buttonEdit.PerformClick();
            }
        }

        private void buttonCategories_Click(object sender, EventArgs e) {
            using (ArticleStylesRootCategoriesEditForm rootCategoriesEditForm = new ArticleStylesRootCategoriesEditForm())
                rootCategoriesEditForm.ShowDialog(this);
        }

        /// <summary>
        /// The root category, category and name columns, which carry the grid's sort order, sort
        /// through the wrapper comparers; any other column reaching this handler throws
        /// ZpMainException.
        /// </summary>
        private void stylesGridView_CustomColumnSort(object sender, CustomColumnSortEventArgs e) {
            StyleWrapper x = (StyleWrapper)e.RowObject1;
            StyleWrapper y = (StyleWrapper)e.RowObject2;

            if (e.Column == this.rootCategoryGridColumn) {
                e.Result = x.CompareRootCategory(y);
                e.Handled = true;
            } else if (e.Column == this.categoryGridColumn) {
                e.Result = x.CompareCategory(y);
                e.Handled = true;
            } else if (e.Column == this.nameGridColumn) {
                e.Result = x.CompareStyle(y);
                e.Handled = true;
            } else
                throw new ZpMainException();
        }

        /// <summary>
        /// Restarting on every change means the filter applies only after typing pauses for one
        /// interval.
        /// </summary>
        private void filterTextBox_EditValueChanged(object sender, EventArgs e) {
            this.filterTimer.Stop();
            this.filterTimer.Start();
        }

        private void filterTimer_Tick(object sender, EventArgs e) {
            // Stopping first makes each tick fire once per pause.
            this.filterTimer.Stop();

            string filter = this.filterTextBox.Text.Trim().ToLowerInvariant();
            if (this._previousFilter != filter) {
                this._previousFilter = filter;

                this.SuspendLayout();
                this.applyFilter();
                this.ResumeLayout(false);
            }
        }

        /// <summary>
        /// Setting Text raises EditValueChanged and restarts the timer, so the timer is stopped
        /// afterwards; resetting _previousFilter and applying directly updates the grid right away.
        /// </summary>
        private void filterTextBox_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) {
            this.filterTextBox.Text = String.Empty;
            this.filterTextBox.Properties.Buttons[0].Visible = false;
            this.filterTimer.Stop();
            this._previousFilter = null;
            this.applyFilter();
        }

        /// <summary>
        /// On OK the grid is refilled and the parent ArticleStylesForm, if any, is notified with
        /// the form's OriginalStyle.
        /// </summary>
        private void buttonNew_Click(object sender, EventArgs e) {
            using (ArticleStyleEditForm editForm = new ArticleStyleEditForm()) {
                editForm.Initialize(new WebArticleStyle(), OpenFor.New);

                if (editForm.ShowDialog(this) == DialogResult.OK) {
                    ArticleStylesForm.ClearCaches();
                    this.populateGrid(true);

                    ArticleStylesForm parentForm;
                    if ((parentForm = FindForm() as ArticleStylesForm) != null)
                        parentForm.NotifyRefreshOwnTab(editForm.OriginalStyle);
                }
            }
        }

        /// <summary>
        /// Alt+F without Ctrl or Shift is treated as an input key while this control is visible, so
        /// the parent form's KeyDown handler receives it.
        /// </summary>
        private void ArticlesStylesInternalUserControl_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e) {
            if (this.Visible && e.Alt && e.KeyCode == Keys.F && !e.Control && !e.Shift)
                e.IsInputKey = true;
        }

        /// <summary>
        /// Alt+F moves focus to the filter box.
        /// </summary>
        private void ArticlesStylesInternalUserControl_KeyDown(object sender, KeyEventArgs e) {
            if (this.Visible && e.Alt && e.KeyCode == Keys.F && !e.Control && !e.Shift)
                this.filterTextBox.Focus();
        }

        /// <summary>
        /// Opens the selected style's source JSON folder through the host's shell.
        /// </summary>
        private void buttonFolder_Click(object sender, EventArgs e) {
            WebArticleStyle style = ((StyleWrapper)this.stylesGridView.GetRow(this.stylesGridView.GetSelectedRows()[0])).Style;

            MainHost.Instance.ShellExecute(style.LoadedFromJsonFolderPath);
        }

        /// <summary>
        /// Refills while keeping the current row, then selects the given style by name if it is
        /// listed.
        /// </summary>
        public void FillGridAndSelect(WebArticleStyle style) {
            this.populateGrid(true);
            this.selectStyle(style);
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Groups by root category and category (GroupCount 2) using custom sort, and wires the
        /// timer, grid, button and Load handlers.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            this.filterTimer = new System.Windows.Forms.Timer(this.components);
            this.buttonFolder = new MySimpleButton();
            this.buttonCategories = new MySimpleButton();
            this.filterTextBox = new MyButtonEdit();
            this.stylesGridControl = new MyGridControl();
            this.stylesGridView = new MyGridView();
            this.rootCategoryGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.categoryGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.nameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.locationGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.buttonCopy = new MySimpleButton();
            this.buttonDelete = new MySimpleButton();
            this.buttonNew = new MySimpleButton();
            this.buttonEdit = new MySimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.filterTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stylesGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stylesGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // filterTimer
            // 
            this.filterTimer.Tick += new System.EventHandler(this.filterTimer_Tick);
            // 
            // buttonFolder
            // 
            this.buttonFolder.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonFolder.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonFolder.Appearance.Options.UseFont = true;
            this.buttonFolder.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonFolder.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonFolder.Location = new System.Drawing.Point(544, 140);
            this.buttonFolder.Name = "buttonFolder";
            this.buttonFolder.Size = new System.Drawing.Size(93, 28);
            this.buttonFolder.TabIndex = 6;
            this.buttonFolder.Text = "&Ordner";
            this.buttonFolder.WantDrawFocusRectangle = true;
            this.buttonFolder.Click += new System.EventHandler(this.buttonFolder_Click);
            // 
            // buttonCategories
            // 
            this.buttonCategories.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonCategories.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCategories.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonCategories.Appearance.Options.UseFont = true;
            this.buttonCategories.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonCategories.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonCategories.Location = new System.Drawing.Point(544, 175);
            this.buttonCategories.Name = "buttonCategories";
            this.buttonCategories.Size = new System.Drawing.Size(93, 28);
            this.buttonCategories.TabIndex = 7;
            this.buttonCategories.Text = "K&ategorien";
            this.buttonCategories.WantDrawFocusRectangle = true;
            this.buttonCategories.Click += new System.EventHandler(this.buttonCategories_Click);
            // 
            // filterTextBox
            // 
            this.filterTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.filterTextBox.CueText = "Filter";
            this.filterTextBox.Location = new System.Drawing.Point(0, 339);
            this.filterTextBox.Name = "filterTextBox";
            this.filterTextBox.Properties.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.filterTextBox.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.filterTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.filterTextBox.Properties.Appearance.Options.UseFont = true;
            this.filterTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.filterTextBox.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(189, 191, 193);
            this.filterTextBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.filterTextBox.Properties.AutoHeight = false;
            serializableAppearanceObject1.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            serializableAppearanceObject1.Options.UseForeColor = true;
            serializableAppearanceObject1.Options.UseTextOptions = true;
            serializableAppearanceObject2.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            serializableAppearanceObject2.Options.UseForeColor = true;
            serializableAppearanceObject2.Options.UseTextOptions = true;
            serializableAppearanceObject3.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            serializableAppearanceObject3.Options.UseForeColor = true;
            serializableAppearanceObject3.Options.UseTextOptions = true;
            serializableAppearanceObject4.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            serializableAppearanceObject4.Options.UseForeColor = true;
            serializableAppearanceObject4.Options.UseTextOptions = true;
            this.filterTextBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, "", new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, true)});
            this.filterTextBox.Properties.NullValuePrompt = null;
            this.filterTextBox.Size = new System.Drawing.Size(536, 30);
            this.filterTextBox.TabIndex = 1;
            this.filterTextBox.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.filterTextBox_ButtonClick);
            this.filterTextBox.EditValueChanged += new System.EventHandler(this.filterTextBox_EditValueChanged);
            // 
            // stylesGridControl
            // 
            this.stylesGridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.stylesGridControl.Cursor = System.Windows.Forms.Cursors.Default;
            this.stylesGridControl.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.stylesGridControl.Location = new System.Drawing.Point(0, 0);
            this.stylesGridControl.MainView = this.stylesGridView;
            this.stylesGridControl.Name = "stylesGridControl";
            this.stylesGridControl.Size = new System.Drawing.Size(536, 332);
            this.stylesGridControl.TabIndex = 0;
            this.stylesGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                this.stylesGridView});
            // 
            // stylesGridView
            // 
            this.stylesGridView.Appearance.Empty.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.stylesGridView.Appearance.EvenRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.stylesGridView.Appearance.FocusedCell.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.stylesGridView.Appearance.FocusedRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.stylesGridView.Appearance.GroupPanel.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.stylesGridView.Appearance.GroupRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.stylesGridView.Appearance.GroupRow.Options.UseFont = true;
            this.stylesGridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.stylesGridView.Appearance.OddRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.stylesGridView.Appearance.Row.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.stylesGridView.Appearance.SelectedRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.stylesGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.rootCategoryGridColumn,
                this.categoryGridColumn,
                this.nameGridColumn,
                this.locationGridColumn});
            this.stylesGridView.EmptyText = "Keine Elemente";
            this.stylesGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.stylesGridView.GridControl = this.stylesGridControl;
            this.stylesGridView.GroupCount = 2;
            this.stylesGridView.GroupFormat = "[#image]{1} {2}";
            this.stylesGridView.Name = "stylesGridView";
            this.stylesGridView.OptionsBehavior.AllowIncrementalSearch = true;
            this.stylesGridView.OptionsBehavior.AutoExpandAllGroups = true;
            this.stylesGridView.OptionsBehavior.Editable = false;
            this.stylesGridView.OptionsCustomization.AllowFilter = false;
            this.stylesGridView.OptionsCustomization.AllowGroup = false;
            this.stylesGridView.OptionsCustomization.AllowSort = false;
            this.stylesGridView.OptionsDetail.EnableMasterViewMode = false;
            this.stylesGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.stylesGridView.OptionsSelection.EnableAppearanceHideSelection = false;
            this.stylesGridView.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.Hidden;
            this.stylesGridView.OptionsView.ShowColumnHeaders = false;
            this.stylesGridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.stylesGridView.OptionsView.ShowGroupPanel = false;
            this.stylesGridView.OptionsView.ShowIndicator = false;
            this.stylesGridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.stylesGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
                new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.rootCategoryGridColumn, DevExpress.Data.ColumnSortOrder.Ascending),
                new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.categoryGridColumn, DevExpress.Data.ColumnSortOrder.Ascending),
                new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.nameGridColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.stylesGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.stylesGridView_SelectionChanged);
            this.stylesGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.stylesGridView_FocusedRowChanged);
            this.stylesGridView.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.stylesGridView_CustomColumnSort);
            this.stylesGridView.DoubleClick += new System.EventHandler(this.stylesGridView_DoubleClick);
            // 
            // rootCategoryGridColumn
            // 
            this.rootCategoryGridColumn.Caption = "Root category";
            this.rootCategoryGridColumn.FieldName = "RootCategoryName";
            this.rootCategoryGridColumn.Name = "rootCategoryGridColumn";
            this.rootCategoryGridColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // 
            // categoryGridColumn
            // 
            this.categoryGridColumn.Caption = "Kategorie";
            this.categoryGridColumn.FieldName = "CategoryName";
            this.categoryGridColumn.Name = "categoryGridColumn";
            this.categoryGridColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // 
            // nameGridColumn
            // 
            this.nameGridColumn.Caption = "Name";
            this.nameGridColumn.FieldName = "Name";
            this.nameGridColumn.Name = "nameGridColumn";
            this.nameGridColumn.OptionsColumn.AllowEdit = false;
            this.nameGridColumn.OptionsColumn.AllowMove = false;
            this.nameGridColumn.OptionsColumn.AllowShowHide = false;
            this.nameGridColumn.OptionsColumn.AllowSize = false;
            this.nameGridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.nameGridColumn.OptionsColumn.ReadOnly = true;
            this.nameGridColumn.OptionsColumn.ShowInCustomizationForm = false;
            this.nameGridColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            this.nameGridColumn.Visible = true;
            this.nameGridColumn.VisibleIndex = 0;
            this.nameGridColumn.Width = 429;
            // 
            // locationGridColumn
            // 
            this.locationGridColumn.Caption = "Woher?";
            this.locationGridColumn.FieldName = "Scope";
            this.locationGridColumn.Name = "locationGridColumn";
            this.locationGridColumn.OptionsColumn.AllowEdit = false;
            this.locationGridColumn.OptionsColumn.AllowMove = false;
            this.locationGridColumn.OptionsColumn.AllowShowHide = false;
            this.locationGridColumn.OptionsColumn.AllowSize = false;
            this.locationGridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.locationGridColumn.OptionsColumn.FixedWidth = true;
            this.locationGridColumn.OptionsColumn.ReadOnly = true;
            this.locationGridColumn.OptionsColumn.ShowInCustomizationForm = false;
            this.locationGridColumn.Width = 100;
            // 
            // buttonCopy
            // 
            this.buttonCopy.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCopy.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonCopy.Appearance.Options.UseFont = true;
            this.buttonCopy.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonCopy.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonCopy.Location = new System.Drawing.Point(544, 105);
            this.buttonCopy.Name = "buttonCopy";
            this.buttonCopy.Size = new System.Drawing.Size(93, 28);
            this.buttonCopy.TabIndex = 5;
            this.buttonCopy.Text = "&Kopieren";
            this.buttonCopy.WantDrawFocusRectangle = true;
            this.buttonCopy.Click += new System.EventHandler(this.buttonCopy_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDelete.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonDelete.Appearance.Options.UseFont = true;
            this.buttonDelete.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonDelete.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonDelete.Location = new System.Drawing.Point(544, 70);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(93, 28);
            this.buttonDelete.TabIndex = 4;
            this.buttonDelete.Text = "&Löschen";
            this.buttonDelete.WantDrawFocusRectangle = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonNew
            // 
            this.buttonNew.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonNew.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonNew.Appearance.Options.UseFont = true;
            this.buttonNew.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonNew.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonNew.Location = new System.Drawing.Point(544, 0);
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.Size = new System.Drawing.Size(93, 28);
            this.buttonNew.TabIndex = 2;
            this.buttonNew.Text = "&Neu";
            this.buttonNew.WantDrawFocusRectangle = true;
            this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
            // 
            // buttonEdit
            // 
            this.buttonEdit.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonEdit.Appearance.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonEdit.Appearance.Options.UseFont = true;
            this.buttonEdit.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonEdit.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonEdit.Location = new System.Drawing.Point(544, 35);
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.Size = new System.Drawing.Size(93, 28);
            this.buttonEdit.TabIndex = 3;
            this.buttonEdit.Text = "&Bearbeiten";
            this.buttonEdit.WantDrawFocusRectangle = true;
            this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
            // 
            // ArticlesStylesInternalUserControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(247, 247, 247);
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.buttonFolder);
            this.Controls.Add(this.buttonCategories);
            this.Controls.Add(this.filterTextBox);
            this.Controls.Add(this.stylesGridControl);
            this.Controls.Add(this.buttonCopy);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.buttonNew);
            this.Controls.Add(this.buttonEdit);
            this.Name = "ArticlesStylesInternalUserControl";
            this.Size = new System.Drawing.Size(637, 369);
            this.Load += new System.EventHandler(this.ArticlesStylesInternalUserControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.filterTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stylesGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stylesGridView)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
