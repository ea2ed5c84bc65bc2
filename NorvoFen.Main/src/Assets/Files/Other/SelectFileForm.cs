/*
 * A dialog lets the user pick one or more file assets of the current project: a category tree on
 * the left drives a grid on the right that lists that category's file assets, narrowed by
 * AllowedFileTypes when it is set. On load, global attributes decide which columns show, a saved
 * or preselected category is opened, and a preselected SelectedAsset is highlighted once its rows
 * are in the grid. Selection, focus and category changes call PerformUpdateUI, and DoUpdateUI
 * enables OK according to SelectionMode. OK copies the selected rows into the list behind
 * SelectedAsset and SelectedAssets and saves the category for the next opening. The no-file button
 * does the same and then empties that list, and WasClosedWithOK tells the caller whether the
 * dialog ended through OK or no-file rather than cancel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using EltaTor.Common;
using EltaTor.Tools.Storage;
using EltaTor.WinForms.Common;
using EltaTor.WinForms.Persistance;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomGrid;
using NorvoFen.ExtendedControls.Core.Skinning.CustomSplitContainer;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Assets.Files.Main;
using NorvoFen.Main.Assets.Images.Other;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Files;

namespace NorvoFen.Main.Assets.Files.Other
{
    /// <summary>
    ///     Dialog zum Auswählen einer Datei.
    /// </summary>
    public class SelectFileForm : DevExpressXtraFormBase
    {
        /// <summary>
        ///     Ausgewählte Datei.
        /// </summary>
        private readonly List<WebFileAsset> _selectedAssets = new List<WebFileAsset>();

        /// <summary>
        ///     Spalte zur Anzeige der Beschreibung aktiv?
        /// </summary>
        private bool _showDescriptionColumn;

        /// <summary>
        ///     Einfache Listansicht verwenden?
        /// </summary>
        private bool _useSimpleLists;

        /// <summary>
        /// Set by the first call of reloadGrid, so that call always loads even if the category ID
        /// matches the start value of _lastCategoryID.
        /// </summary>
        private bool _wasCalled;

        /// <summary>
        /// Category ID of the last grid load, 0 for no category; reloadGrid compares it to skip
        /// reloading the same category.
        /// </summary>
        private int _lastCategoryID = -1;

        /// <summary>
        ///     Kategorien der Assets.
        /// </summary>
        protected FileAssetCategoriesControl categoriesControl;

        /// <summary>
        ///     Dialog abbrechen.
        /// </summary>
        protected MySimpleButton buttonCancel;

        /// <summary>
        ///     Dialog bestätigen.
        /// </summary>
        protected MySimpleButton buttonOK;

        private MySimpleButton buttonNoFile;

        private MyGridControl filesGridControl;

        /// <summary>
        ///     Assets in Gridansicht.
        /// </summary>
        protected MyGridView filesGridView;

        private GridColumn nameGridColumn;
        private GridColumn descriptionGridColumn;
        private GridColumn sizeGridColumn;
        private GridColumn modifiedAtGridColumn;
        private GridColumn nonVisibleFileExists;
        private GridColumn nonVisibleSizeNumeric;
        private GridColumn nonVisibleFileChangeDate;
        protected FormBottomPanel formBottomPanel1;
        private FormTopHorizontalLine formTopHorizontalLine;
        protected MySimpleSplitContainerControl splitContainer;
        /// <summary>
        /// Read only in the Load handler, so it must be set before the dialog is shown.
        /// </summary>
        public bool EnableNoneButton { get; set; } = true;

        /// <summary>
        ///     Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///     Konstruktor.
        /// </summary>
        public SelectFileForm()
        {
            InitializeComponent();

            // The designer has no project or host, so grid setup and the context-menu switch run
            // only at run time.
            if (!DesignModeHelper.IsDesignMode)
            {
                categoriesControl.CanShowContextMenu = false;
                filesGridView.Init();
            }
        }

        /// <summary>
        /// Allow only single selections or multiple ones?
        /// </summary>
        public AssetSelectionMode SelectionMode { get; set; }

        /// <summary>
        /// Kommagetrennte Liste der Dateitypen, die dieser Dialog zulässt.
        /// Jeder Dateityp besitzt das Format "jpg" oder "sip".
        /// Beispiel: "png,gif".
        /// Wird die Eigenschaft leer oder null gesetzt, stehen alle Dateien zur Auswahl.
        /// </summary>
        public string AllowedFileTypes { get; set; }

        /// <summary>
        /// Wurde Dialog mit OK geschlossen.
        /// </summary>
        public bool WasClosedWithOK { get; private set; }

        /// <summary>
        /// Die zuletzt ausgewählte Datei.
        /// </summary>
        public WebFileAsset SelectedAsset
        {
            // Returns the first entry, which after OK is the first row reported by
            // GetSelectedRows; an empty list gives null.
            get { return _selectedAssets.Count <= 0 ? null : _selectedAssets[0]; }
            set
            {
                _selectedAssets.Clear();
                // A null or empty value leaves the list empty, so the getter then returns null.
                if (!EmptyHelper.IsNullOrEmpty(value))
                {
                    _selectedAssets.Add(value);
                }
            }
        }

        /// <summary>
        /// Alle ausgewählten Dateien als Array.
        /// </summary>
        public WebFileAsset[] SelectedAssets
        {
            // ToArray builds a new array on each call, so callers cannot change the internal list
            // through it.
            get { return _selectedAssets.ToArray(); }
        }

        /// <summary>
        /// Event durchreichen.
        /// </summary>
        /// <param name="information"></param>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            // Does nothing in the designer, while the host is exiting, or when UuiController
            // declines this update.
            if (!DesignModeHelper.IsDesignMode 
                && !MainHost.Instance.IsExiting
                && UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);

                // A file counts as selected only while a category is selected; for example 3
                // selected rows with no category give fileIsSelected false and OK disabled.
                bool categoryIsSelected = !EmptyHelper.IsNullOrEmpty(categoriesControl.SelectedAssetCategory);
                bool fileIsSelected = categoryIsSelected && filesGridView.SelectedRowsCount > 0;
                bool exactlyOneFileIsSelected = fileIsSelected && filesGridView.SelectedRowsCount == 1;

                // The grid can only be used while a category is selected.
                filesGridControl.Enabled = categoryIsSelected;
                switch (SelectionMode)
                {
                    case AssetSelectionMode.SingleSelect:
                        // In single mode two selected rows disable OK, and only exactly one
                        // enables it.
                        buttonOK.Enabled = exactlyOneFileIsSelected;
                        // The grid's MultiSelect is set on every update, so the designer's default
                        // of true is replaced by the mode chosen here.
                        filesGridView.OptionsSelection.MultiSelect = false;
                        break;

                    case AssetSelectionMode.MultiSelect:
                        buttonOK.Enabled = fileIsSelected;
                        filesGridView.OptionsSelection.MultiSelect = true;
                        break;

                    default:
                        // Any mode other than the two handled values throws instead of leaving OK
                        // in an undefined state.
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        private void fillFolders()
        {
            // alle Assetskategorien auswählen
            categoriesControl.Refill();
            // Runs the category-change logic directly, so the grid is loaded for whatever category
            // the refill left selected.
            selectedAssetCategoryComboBox_SelectedIndexChanged(null, null);
            // Without child categories under the root, the tree is hidden and its panel collapsed,
            // leaving only the grid.
            if (!(categoriesControl.CountRootChilds() > 0))
            {
                categoriesControl.Visible = false;
                splitContainer.Panel1Collapsed = true;
            }
        }

        /// <summary>
        /// Searches only the rows now in the grid, so the asset's category must already be loaded;
        /// the first row with the same ID is selected, and if none matches the selection stays as
        /// it is.
        /// </summary>
        private void selectFile(WebAsset fileAssetToSelect)
        {
            // nach Datei in der ausgewählten Kategorie selektieren
            for (int rowIndex = 0; rowIndex < filesGridView.RowCount; rowIndex++)
            {
                var asset = (WebFileAsset) filesGridView.GetRow(rowIndex);
                if (asset != null && asset.ID == fileAssetToSelect.ID)
                {
                    filesGridView.SafeSelectSingleRow(rowIndex);
                    break;
                }
            }
        }

        /// <summary>
        /// With force false, a reload for the category already shown is skipped; for example, a
        /// second change event for category 5 right after loading 5 returns at once, while force
        /// true reloads it.
        /// </summary>
        protected void reloadGrid(bool force)
        {
            WebAssetCategory category = categoriesControl.SelectedAssetCategory;
            // No selected category is recorded as ID 0, and the null category itself is passed on
            // to the asset manager.
            int categoryID = category == null ? 0 : category.ID;

            if (!force && _wasCalled && categoryID == _lastCategoryID)
            {
                return;
            }

            // The wait cursor is shown while the assets are fetched and bound.
            using (new WaitCursor(this))
            {
                _wasCalled = true;
                _lastCategoryID = categoryID;
                List<WebFileAsset> assets = MainHost.Instance.Project.AssetManager.GetFileAssetsByCategory(category);
                addFileAssetsToListView(assets);
                PerformUpdateUI(null);
            }
        }

        private void addFileAssetsToListView(List<WebFileAsset> assets)
        {
            // A null list clears the grid; otherwise the filtered list is bound as an array, which
            // the custom sort handler casts back to read the assets.
            filesGridControl.DataSource = assets == null ? null : filter(assets).ToArray();

            // Rows whose hidden FileExists column is false are drawn in red.
            var styleFormatCondition = new StyleFormatCondition();
            styleFormatCondition.Appearance.ForeColor = System.Drawing.Color.Red;
            styleFormatCondition.Appearance.Options.UseForeColor = true;
            styleFormatCondition.Condition = FormatConditionEnum.Equal;
            styleFormatCondition.Column = filesGridView.Columns["FileExists"];
            styleFormatCondition.Value1 = false;
            styleFormatCondition.ApplyToRow = true;
            StyleFormatCondition condition = styleFormatCondition;
            filesGridView.FormatConditions.Add(condition);

            PerformUpdateUI(null);
        }

        private List<WebFileAsset> filter(List<WebFileAsset> assets)
        {
            // A blank or whitespace-only AllowedFileTypes lets every asset through unchanged.
            if (string.IsNullOrWhiteSpace(AllowedFileTypes))
                return assets;

            if (assets == null || assets.Count <= 0)
                return assets;

            // Each asset's extension is matched against the whole AllowedFileTypes list by
            // FileTypesNormalizationHelper.
            return assets.Where(asset => FileTypesNormalizationHelper.IsMatch(asset.FileExtension, AllowedFileTypes)).ToList();
        }

        private void SelectFileForm_Load(object sender, EventArgs e)
        {
            var information = new RestoreInformation
            {
                RespectWindowRatio = false,
                SuggestZoomPercent = 60
            };
            // Zooms the form with a suggested 60 percent and without keeping the window ratio,
            // then centers it on its parent.
            WinFormsPersistanceHelper.ZoomForm(this, information);

            CenterToParent();

            // Einstellungen holen.
            _useSimpleLists =
                ConvertHelper.ToBoolean(
                    MainHost.Instance.Project.AttributeManager.GetGlobalAttribute("use_simple_file_lists", "", true, true));

            _showDescriptionColumn =
                ConvertHelper.ToBoolean(
                    MainHost.Instance.Project.AttributeManager.GetGlobalAttribute("file_assets_show_description_column",
                                                                                  "", true, true));
            // The category saved by buttonOK_Click on the last OK is the default to open.
            int categoryID = ConvertHelper.ToInt32(PersistanceHelper.RestoreValue("AssetManagementFiles.CategoryIDToSelect", null));
            // A preselected asset overrides the saved category, so its own category opens.
            if (!EmptyHelper.IsNullOrEmpty(SelectedAsset))
            {
                categoryID = SelectedAsset.CategoryID;
            }

            // The description column is hidden unless the global attribute turns it on.
            if (!_showDescriptionColumn)
            {
                descriptionGridColumn.Visible = false;
            }

            // Simple lists hide the size and change-date columns, leaving name and, if enabled,
            // description.
            if (_useSimpleLists)
            {
                sizeGridColumn.Visible = false;
                modifiedAtGridColumn.Visible = false;
            }

            // The tree must be filled before the category ID can be selected in it.
            fillFolders();
            categoriesControl.SelectedAssetCategoryID = categoryID;

            // Runs after the category is set, since selectFile only searches the rows currently in
            // the grid.
            if (!EmptyHelper.IsNullOrEmpty(SelectedAsset))
            {
                selectFile(SelectedAsset);
            }

            // The no-file button stays visible only when the caller left EnableNoneButton true.
            buttonNoFile.Visible = EnableNoneButton;

            // Hintergrundfarbe der Splittercontainertrennlinie.
            splitContainer.BackColor = NorvoFen.ExtendedControls.Core.SkinningConfiguration.ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.AssetManagementImagesDialogSeparatorColor;

            PerformUpdateUI(null);
        }

        private void selectedAssetCategoryComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            reloadGrid(false);
            PerformUpdateUI(null);

            // After a category change the first row is selected, so OK can be enabled without
            // another click.
            if (filesGridView.RowCount > 0)
            {
                filesGridView.SafeSelectSingleRow(0);
            }
        }

        private void fileListView_DoubleClick(object sender, EventArgs e)
        {
            // Refreshes the enabled state first, so the check below uses the current selection.
            PerformUpdateUI(null);
            if (buttonOK.Enabled &&
                (SelectionMode == AssetSelectionMode.SingleSelect || SelectionMode == AssetSelectionMode.MultiSelect))
            {
                buttonOK.PerformClick();
            }
        }

        private void buttonNoFile_Click(object sender, EventArgs e)
        {
            // Reuses the OK logic so the current category is saved, then empties the list, leaving
            // SelectedAsset null while WasClosedWithOK is still true.
            buttonOK_Click(null, null);
            WasClosedWithOK = true;
            _selectedAssets.Clear();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Only the flag is set here; the previous selection list is left as it was.
            WasClosedWithOK = false;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            _selectedAssets.Clear();

            _selectedAssets.Clear();
            // Rows are added in the order GetSelectedRows returns them, and that first entry
            // becomes SelectedAsset.
            if (filesGridView.SelectedRowsCount > 0)
            {
                foreach (int rowIndex in filesGridView.GetSelectedRows())
                {
                    _selectedAssets.Add((WebFileAsset) filesGridView.GetRow(rowIndex));
                }
            }
            
            // Saved under the same key the Load handler reads, so the next dialog opens in this
            // category.
            PersistanceHelper.SaveValue("AssetManagementFiles.CategoryIDToSelect", categoriesControl.SelectedAssetCategoryID);
            WasClosedWithOK = true;
        }

        /// <summary>
        /// Focus and selection changes both refresh the OK button and the selection mode.
        /// </summary>
        private void filesGridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            PerformUpdateUI(null);
        }

        private void filesGridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            PerformUpdateUI(null);
        }

        private void filesGridView_CustomColumnSort(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnSortEventArgs e)
        {
            // The size and change-date columns show formatted text, so they are sorted by the raw
            // FileSize and FileChangeDate values of the bound assets instead of by that text.
            if (e.Column == sizeGridColumn)
            {
                var asset1 = ((WebFileAsset[]) filesGridView.DataSource)[e.ListSourceRowIndex1];
                var asset2 = ((WebFileAsset[]) filesGridView.DataSource)[e.ListSourceRowIndex2];
                // Marking the event handled makes the grid use this result instead of its own
                // comparison.
                e.Handled = true;
                e.Result = Comparer.Default.Compare(asset1.FileSize, asset2.FileSize);
            }
            else if (e.Column == modifiedAtGridColumn)
            {
                var asset1 = ((WebFileAsset[]) filesGridView.DataSource)[e.ListSourceRowIndex1];
                var asset2 = ((WebFileAsset[]) filesGridView.DataSource)[e.ListSourceRowIndex2];
                e.Handled = true;
                e.Result = Comparer.Default.Compare(asset1.FileChangeDate, asset2.FileChangeDate);
            }
        }

        /// <summary>
        /// Die verwendeten Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            // Frees the designer's component container only on an explicit dispose, then lets the
            // base form release the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            categoriesControl = new FileAssetCategoriesControl();
            filesGridControl = new MyGridControl();
            filesGridView = new MyGridView();
            nameGridColumn = new GridColumn();
            descriptionGridColumn = new GridColumn();
            sizeGridColumn = new GridColumn();
            modifiedAtGridColumn = new GridColumn();
            nonVisibleFileExists = new GridColumn();
            nonVisibleSizeNumeric = new GridColumn();
            nonVisibleFileChangeDate = new GridColumn();
            buttonCancel = new MySimpleButton();
            buttonNoFile = new MySimpleButton();
            buttonOK = new MySimpleButton();
            formBottomPanel1 = new FormBottomPanel();
            formTopHorizontalLine = new FormTopHorizontalLine();
            splitContainer = new MySimpleSplitContainerControl();
            ((ISupportInitialize)filesGridControl).BeginInit();
            ((ISupportInitialize)filesGridView).BeginInit();
            formBottomPanel1.SuspendLayout();
            ((ISupportInitialize)splitContainer).BeginInit();
            splitContainer.Panel1.SuspendLayout();
            splitContainer.Panel2.SuspendLayout();
            splitContainer.SuspendLayout();
            SuspendLayout();
            // 
            // categoriesControl
            // 
            categoriesControl.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            categoriesControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            categoriesControl.Appearance.Options.UseFont = true;
            categoriesControl.Appearance.Options.UseForeColor = true;
            categoriesControl.AutoScrollPositionX = 0;
            categoriesControl.AutoScrollPositionY = 0;
            categoriesControl.Dock = System.Windows.Forms.DockStyle.Fill;
            categoriesControl.Location = new System.Drawing.Point(0, 0);
            categoriesControl.Name = "categoriesControl";
            categoriesControl.Size = new System.Drawing.Size(210, 431);
            categoriesControl.TabIndex = 0;
            categoriesControl.SelectedAssetCategoryChanged += new System.EventHandler(selectedAssetCategoryComboBox_SelectedIndexChanged);
            // 
            // filesGridControl
            // 
            filesGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            filesGridControl.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            filesGridControl.Location = new System.Drawing.Point(0, 0);
            filesGridControl.MainView = filesGridView;
            filesGridControl.Name = "filesGridControl";
            filesGridControl.Size = new System.Drawing.Size(423, 431);
            filesGridControl.TabIndex = 1;
            filesGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { filesGridView });
            // 
            // filesGridView
            // 
            filesGridView.Appearance.Empty.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            filesGridView.Appearance.EvenRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            filesGridView.Appearance.FocusedCell.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            filesGridView.Appearance.FocusedRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            filesGridView.Appearance.GroupPanel.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            filesGridView.Appearance.GroupRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            filesGridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            filesGridView.Appearance.OddRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            filesGridView.Appearance.Row.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            filesGridView.Appearance.SelectedRow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            filesGridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            filesGridView.Columns.AddRange(new GridColumn[] { nameGridColumn, descriptionGridColumn, sizeGridColumn, modifiedAtGridColumn, nonVisibleFileExists, nonVisibleSizeNumeric, nonVisibleFileChangeDate });
            filesGridView.EmptyText = "Keine Elemente";
            filesGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            filesGridView.GridControl = filesGridControl;
            filesGridView.Name = "filesGridView";
            filesGridView.OptionsBehavior.Editable = false;
            filesGridView.OptionsCustomization.AllowColumnMoving = false;
            filesGridView.OptionsCustomization.AllowFilter = false;
            filesGridView.OptionsCustomization.AllowGroup = false;
            filesGridView.OptionsCustomization.AllowQuickHideColumns = false;
            filesGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            filesGridView.OptionsSelection.MultiSelect = true;
            filesGridView.OptionsSelection.UseIndicatorForSelection = false;
            filesGridView.OptionsView.EnableAppearanceEvenRow = true;
            filesGridView.OptionsView.EnableAppearanceOddRow = true;
            filesGridView.OptionsView.ShowGroupPanel = false;
            filesGridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            filesGridView.OptionsView.ShowIndicator = false;
            filesGridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.True;
            filesGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] { new DevExpress.XtraGrid.Columns.GridColumnSortInfo(nameGridColumn, DevExpress.Data.ColumnSortOrder.Ascending) });
            filesGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(filesGridView_SelectionChanged);
            filesGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(filesGridView_FocusedRowChanged);
            filesGridView.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(filesGridView_CustomColumnSort);
            filesGridView.DoubleClick += new EventHandler(fileListView_DoubleClick);
            // 
            // nameGridColumn
            // 
            nameGridColumn.Caption = "Name";
            nameGridColumn.FieldName = "Name";
            nameGridColumn.Name = "nameGridColumn";
            nameGridColumn.Visible = true;
            nameGridColumn.VisibleIndex = 0;
            nameGridColumn.Width = 73;
            // 
            // descriptionGridColumn
            // 
            descriptionGridColumn.Caption = "Beschreibung";
            descriptionGridColumn.FieldName = "Description";
            descriptionGridColumn.Name = "descriptionGridColumn";
            descriptionGridColumn.Visible = true;
            descriptionGridColumn.VisibleIndex = 1;
            descriptionGridColumn.Width = 149;
            // 
            // sizeGridColumn
            // 
            sizeGridColumn.AppearanceCell.Options.UseTextOptions = true;
            sizeGridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            sizeGridColumn.AppearanceHeader.Options.UseTextOptions = true;
            sizeGridColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            sizeGridColumn.Caption = "Größe";
            sizeGridColumn.FieldName = "PrintableFileSize";
            sizeGridColumn.MinWidth = 10;
            sizeGridColumn.Name = "sizeGridColumn";
            sizeGridColumn.OptionsColumn.AllowSize = false;
            sizeGridColumn.OptionsColumn.FixedWidth = true;
            sizeGridColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            sizeGridColumn.Visible = true;
            sizeGridColumn.VisibleIndex = 2;
            sizeGridColumn.Width = 90;
            // 
            // modifiedAtGridColumn
            // 
            modifiedAtGridColumn.Caption = "Geändert";
            modifiedAtGridColumn.FieldName = "FormattedFileChangeDate";
            modifiedAtGridColumn.MinWidth = 10;
            modifiedAtGridColumn.Name = "modifiedAtGridColumn";
            modifiedAtGridColumn.OptionsColumn.AllowSize = false;
            modifiedAtGridColumn.OptionsColumn.FixedWidth = true;
            modifiedAtGridColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            modifiedAtGridColumn.Visible = true;
            modifiedAtGridColumn.VisibleIndex = 3;
            modifiedAtGridColumn.Width = 150;
            // 
            // nonVisibleFileExists
            // 
            nonVisibleFileExists.Caption = "nonVisibleFileExists";
            nonVisibleFileExists.FieldName = "FileExists";
            nonVisibleFileExists.Name = "nonVisibleFileExists";
            // 
            // nonVisibleSizeNumeric
            // 
            nonVisibleSizeNumeric.Caption = "nonVisibleSizeNumeric";
            nonVisibleSizeNumeric.FieldName = "FileSize";
            nonVisibleSizeNumeric.Name = "nonVisibleSizeNumeric";
            // 
            // nonVisibleFileChangeDate
            // 
            nonVisibleFileChangeDate.Caption = "nonVisibleFileChangeDate";
            nonVisibleFileChangeDate.FieldName = "FileChangeDate";
            nonVisibleFileChangeDate.Name = "nonVisibleFileChangeDate";
            // 
            // buttonCancel
            // 
            buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            buttonCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            buttonCancel.Appearance.Options.UseFont = true;
            buttonCancel.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
            buttonCancel.AppearanceDisabled.Options.UseForeColor = true;
            buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            buttonCancel.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            buttonCancel.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            buttonCancel.InternalImageOffset = new System.Drawing.Point(0, 0);
            buttonCancel.Location = new System.Drawing.Point(520, 9);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new System.Drawing.Size(93, 26);
            buttonCancel.TabIndex = 2;
            buttonCancel.Text = "ABBRECHEN";
            buttonCancel.WantDrawFocusRectangle = true;
            buttonCancel.Click += new EventHandler(buttonCancel_Click);
            // 
            // buttonNoFile
            // 
            buttonNoFile.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            buttonNoFile.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            buttonNoFile.Appearance.Options.UseFont = true;
            buttonNoFile.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
            buttonNoFile.AppearanceDisabled.Options.UseForeColor = true;
            buttonNoFile.DialogResult = System.Windows.Forms.DialogResult.OK;
            buttonNoFile.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            buttonNoFile.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            buttonNoFile.InternalImageOffset = new System.Drawing.Point(0, 0);
            buttonNoFile.Location = new System.Drawing.Point(322, 9);
            buttonNoFile.Name = "buttonNoFile";
            buttonNoFile.Size = new System.Drawing.Size(93, 26);
            buttonNoFile.TabIndex = 0;
            buttonNoFile.Text = "&KEINE DATEI";
            buttonNoFile.WantDrawFocusRectangle = true;
            buttonNoFile.Click += new EventHandler(buttonNoFile_Click);
            // 
            // buttonOK
            // 
            buttonOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            buttonOK.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            buttonOK.Appearance.Options.UseFont = true;
            buttonOK.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
            buttonOK.AppearanceDisabled.Options.UseForeColor = true;
            buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            buttonOK.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            buttonOK.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            buttonOK.InternalImageOffset = new System.Drawing.Point(0, 0);
            buttonOK.Location = new System.Drawing.Point(421, 9);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new System.Drawing.Size(93, 26);
            buttonOK.TabIndex = 1;
            buttonOK.Text = "OK";
            buttonOK.WantDrawFocusRectangle = true;
            buttonOK.Click += new EventHandler(buttonOK_Click);
            // 
            // formBottomPanel1
            // 
            formBottomPanel1.Controls.Add(buttonOK);
            formBottomPanel1.Controls.Add(buttonCancel);
            formBottomPanel1.Controls.Add(buttonNoFile);
            formBottomPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            formBottomPanel1.Font = new System.Drawing.Font("Segoe UI", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            formBottomPanel1.Location = new System.Drawing.Point(0, 432);
            formBottomPanel1.Name = "formBottomPanel1";
            formBottomPanel1.Size = new System.Drawing.Size(634, 44);
            formBottomPanel1.TabIndex = 11;
            // 
            // formTopHorizontalLine
            // 
            formTopHorizontalLine.Dock = System.Windows.Forms.DockStyle.Top;
            formTopHorizontalLine.Font = new System.Drawing.Font("Segoe UI Semibold", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            formTopHorizontalLine.Location = new System.Drawing.Point(0, 0);
            formTopHorizontalLine.Name = "formTopHorizontalLine";
            formTopHorizontalLine.Size = new System.Drawing.Size(634, 1);
            formTopHorizontalLine.TabIndex = 13;
            // 
            // splitContainer
            // 
            splitContainer.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            splitContainer.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            splitContainer.Location = new System.Drawing.Point(0, 1);
            splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            splitContainer.Panel1.Controls.Add(categoriesControl);
            splitContainer.Panel1.Text = "Panel1";
            splitContainer.Panel1MinSize = 210;
            // 
            // splitContainer.Panel2
            // 
            splitContainer.Panel2.Controls.Add(filesGridControl);
            splitContainer.Panel2.Text = "Panel2";
            splitContainer.Size = new System.Drawing.Size(634, 431);
            splitContainer.SplitterDistance = 210;
            splitContainer.SplitterWidth = 1;
            splitContainer.TabIndex = 14;
            splitContainer.Text = "splitContainerControl1";
            // 
            // SelectFileForm
            // 
            AcceptButton = buttonOK;
            Appearance.BackColor = System.Drawing.SystemColors.Control;
            Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseForeColor = true;
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            CancelButton = buttonCancel;
            ClientSize = new System.Drawing.Size(634, 476);
            Controls.Add(splitContainer);
            Controls.Add(formBottomPanel1);
            Controls.Add(formTopHorizontalLine);
            Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new System.Drawing.Size(650, 515);
            Name = "SelectFileForm";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Datei auswählen";
            Load += new EventHandler(SelectFileForm_Load);
            ((ISupportInitialize)filesGridControl).EndInit();
            ((ISupportInitialize)filesGridView).EndInit();
            formBottomPanel1.ResumeLayout(false);
            splitContainer.Panel1.ResumeLayout(false);
            splitContainer.Panel2.ResumeLayout(false);
            ((ISupportInitialize)splitContainer).EndInit();
            splitContainer.ResumeLayout(false);
            ResumeLayout(false);

        }
        #endregion
    }
}
