using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using EltaTor.Tools.Storage;
using EltaTor.WinForms.Common;
using EltaTor.WinForms.Persistance;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomGrid;
using NorvoFen.ExtendedControls.Core.Skinning.CustomSplitContainer;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Assets.Files.Edit;
using NorvoFen.Main.Assets.Files.Other;
using NorvoFen.Main.Assets.Files.Usage;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Files;

namespace NorvoFen.Main.Assets.Files.Main
{
    /// <summary>
    ///     Verwaltung der Dateien des Projekts: Ordner links, Dateien des Ordners rechts; Dateien
    ///     importieren, öffnen, bearbeiten und löschen.
    /// </summary>
    public class AssetManagementFilesForm : DevExpressXtraFormBase
    {
        private const string CategoryPersistanceKey = "AssetManagementFiles.CategoryIDToSelect";

        private FileAssetCategoriesControl categoriesControl;
        private MyGridControl filesGridControl;
        private MyGridView filesGridView;
        private GridColumn nameGridColumn;
        private GridColumn descriptionGridColumn;
        private GridColumn sizeGridColumn;
        private GridColumn modifiedAtGridColumn;
        private GridColumn nonVisibleFileExists;
        private MySimpleButton buttonImport;
        private MySimpleButton buttonOpen;
        private MySimpleButton buttonProperties;
        private MySimpleButton buttonDelete;
        private MySimpleButton buttonCheckOrphaned;
        private MySimpleButton buttonClose;
        private FormBottomPanel formBottomPanel1;
        private FormTopHorizontalLine formTopHorizontalLine;
        private MySimpleSplitContainerControl splitContainer;

        private IContainer components = null;

        public AssetManagementFilesForm()
        {
            InitializeComponent();

            if (!DesignModeHelper.IsDesignMode)
            {
                filesGridView.Init();
            }
        }

        /// <summary>
        /// Opens the asset's file in the program the system associates with its type. The file is the
        /// one in the project, so saving it there changes the asset.
        /// </summary>
        public static void StartEditingAssetExternally(WebFileAsset asset)
        {
            if (asset == null)
                return;

            if (!asset.FileExists)
            {
                MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation
                {
                    Owner = MainHost.GetIntelligentActiveForm(),
                    Text = string.Format("Die Datei „{0}“ wurde nicht gefunden.", asset.SourceFilePath?.FullName ?? asset.Name),
                    Caption = RuntimeBaseConfiguration.ApplicationTitle,
                    Buttons = MessageBoxButtons.OK,
                    Icon = MessageBoxIcon.Warning,
                    DefaultButton = MessageBoxDefaultButton.Button1
                });
                return;
            }

            MainHost.Instance.ShellExecute(asset.SourceFilePath.FullName);
        }

        private WebFileAsset[] selectedFiles =>
            filesGridView.GetSelectedRows().Select(row => filesGridView.GetRow(row)).OfType<WebFileAsset>().ToArray();

        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (!DesignModeHelper.IsDesignMode && !MainHost.Instance.IsExiting && UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);

                var categoryIsSelected = categoriesControl.SelectedAssetCategory != null;
                var count = categoryIsSelected ? filesGridView.SelectedRowsCount : 0;

                filesGridControl.Enabled = categoryIsSelected;
                buttonImport.Enabled = categoryIsSelected;
                buttonOpen.Enabled = count == 1;
                buttonProperties.Enabled = count == 1;
                buttonDelete.Enabled = count > 0;
            }
        }

        private void reloadGrid()
        {
            using (new WaitCursor(this))
            {
                var category = categoriesControl.SelectedAssetCategory;
                var assets = category == null ? null : MainHost.Instance.Project.AssetManager.GetFileAssetsByCategory(category);
                filesGridControl.DataSource = assets?.ToArray();

                var condition = new StyleFormatCondition();
                condition.Appearance.ForeColor = System.Drawing.Color.Red;
                condition.Appearance.Options.UseForeColor = true;
                condition.Condition = FormatConditionEnum.Equal;
                // Rows of files that are missing on disk are shown red.
                condition.Column = filesGridView.Columns["FileExists"];
                condition.Value1 = false;
                condition.ApplyToRow = true;
                filesGridView.FormatConditions.Add(condition);

                PerformUpdateUI(null);
            }
        }

        private void AssetManagementFilesForm_Load(object sender, EventArgs e)
        {
            WinFormsPersistanceHelper.ZoomForm(this, new RestoreInformation
            {
                RespectWindowRatio = false,
                SuggestZoomPercent = 70
            });
            CenterToParent();

            categoriesControl.Refill();
            categoriesControl.SelectedAssetCategoryID = Convert.ToInt32(PersistanceHelper.RestoreValue(CategoryPersistanceKey, 0));
            reloadGrid();
        }

        private void AssetManagementFilesForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            PersistanceHelper.SaveValue(CategoryPersistanceKey, categoriesControl.SelectedAssetCategoryID);
        }

        private void categoriesControl_SelectedAssetCategoryChanged(object sender, EventArgs e)
        {
            reloadGrid();
        }

        private void categoriesControl_NeedReloadFilesList(object sender, EventArgs e)
        {
            reloadGrid();
        }

        private void filesGridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            PerformUpdateUI(null);
        }

        private void filesGridView_DoubleClick(object sender, EventArgs e)
        {
            PerformUpdateUI(null);
            if (buttonProperties.Enabled)
            {
                buttonProperties.PerformClick();
            }
        }

        private void filesGridView_CustomColumnSort(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnSortEventArgs e)
        {
            // The size and date columns show text; they sort by the values behind it.
            var assets = (WebFileAsset[])filesGridControl.DataSource;
            if (e.Column == sizeGridColumn)
            {
                e.Handled = true;
                e.Result = Comparer.Default.Compare(assets[e.ListSourceRowIndex1].FileSize, assets[e.ListSourceRowIndex2].FileSize);
            }
            else if (e.Column == modifiedAtGridColumn)
            {
                e.Handled = true;
                e.Result = Comparer.Default.Compare(assets[e.ListSourceRowIndex1].FileChangeDate, assets[e.ListSourceRowIndex2].FileChangeDate);
            }
        }

        private void buttonImport_Click(object sender, EventArgs e)
        {
            if (AssetManagementFilesUIHelper.ShowFileImportDialogIntelligent(categoriesControl.SelectedAssetCategory, this) == DialogResult.OK)
            {
                reloadGrid();
            }
        }

        private void buttonOpen_Click(object sender, EventArgs e)
        {
            var asset = selectedFiles.FirstOrDefault();
            if (asset != null)
            {
                using (MainHost.Instance.Project.AccessControlCentral.Check(AccessOperation.Edit, asset))
                {
                    StartEditingAssetExternally(asset);
                }
            }
        }

        private void buttonProperties_Click(object sender, EventArgs e)
        {
            var asset = selectedFiles.FirstOrDefault();
            if (asset == null)
                return;

            using (MainHost.Instance.Project.AccessControlCentral.Check(AccessOperation.Edit, asset))
            using (var form = new EditFilePropertiesForm())
            {
                form.FileAsset = asset;
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    asset.Store();
                    reloadGrid();
                }
            }
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            var assets = selectedFiles;
            if (assets.Length <= 0)
                return;

            var answer = MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation
            {
                Owner = this,
                Text = assets.Length == 1
                    ? Resources.Str_UIAssets_DoYouReallyWantToDeleteTheSelectedFile
                    : Resources.Str_UIAssets_DoYouReallyWantToDeleteTheSelectedFiles,
                Caption = RuntimeBaseConfiguration.ApplicationTitle,
                Buttons = MessageBoxButtons.YesNo,
                Icon = MessageBoxIcon.Question,
                DefaultButton = MessageBoxDefaultButton.Button2
            });

            if (answer != DialogResult.Yes)
                return;

            foreach (var asset in assets)
            {
                using (MainHost.Instance.Project.AccessControlCentral.Check(AccessOperation.Delete, asset))
                {
                    asset.Delete();
                }
            }

            reloadGrid();
        }

        private void buttonCheckOrphaned_Click(object sender, EventArgs e)
        {
            using (var form = new CheckOrphanedFileAssetsForm())
            {
                form.ShowDialog(this);
            }

            reloadGrid();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private static MySimpleButton makeButton(string name, string text, int x, int width, int tabIndex, EventHandler click)
        {
            var button = new MySimpleButton();
            button.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            button.Appearance.Options.UseFont = true;
            button.Location = new System.Drawing.Point(x, 9);
            button.Name = name;
            button.Size = new System.Drawing.Size(width, 26);
            button.TabIndex = tabIndex;
            button.Text = text;
            button.Click += click;
            return button;
        }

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
            buttonImport = makeButton("buttonImport", "IMPORTIEREN", 12, 110, 0, buttonImport_Click);
            buttonOpen = makeButton("buttonOpen", "ÖFFNEN", 128, 93, 1, buttonOpen_Click);
            buttonProperties = makeButton("buttonProperties", "EIGENSCHAFTEN", 227, 120, 2, buttonProperties_Click);
            buttonDelete = makeButton("buttonDelete", "LÖSCHEN", 353, 93, 3, buttonDelete_Click);
            buttonCheckOrphaned = makeButton("buttonCheckOrphaned", "UNBENUTZTE DATEIEN", 452, 160, 4, buttonCheckOrphaned_Click);
            buttonClose = makeButton("buttonClose", "SCHLIESSEN", 698, 93, 5, null);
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
            categoriesControl.Dock = DockStyle.Fill;
            categoriesControl.Location = new System.Drawing.Point(0, 0);
            categoriesControl.Name = "categoriesControl";
            categoriesControl.Size = new System.Drawing.Size(210, 471);
            categoriesControl.TabIndex = 0;
            categoriesControl.SelectedAssetCategoryChanged += categoriesControl_SelectedAssetCategoryChanged;
            categoriesControl.NeedReloadFilesList += categoriesControl_NeedReloadFilesList;
            //
            // filesGridControl
            //
            filesGridControl.Dock = DockStyle.Fill;
            filesGridControl.Location = new System.Drawing.Point(0, 0);
            filesGridControl.MainView = filesGridView;
            filesGridControl.Name = "filesGridControl";
            filesGridControl.Size = new System.Drawing.Size(589, 471);
            filesGridControl.TabIndex = 1;
            filesGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { filesGridView });
            //
            // filesGridView
            //
            filesGridView.Columns.AddRange(new[] { nameGridColumn, descriptionGridColumn, sizeGridColumn, modifiedAtGridColumn, nonVisibleFileExists });
            filesGridView.EmptyText = "Keine Elemente";
            filesGridView.GridControl = filesGridControl;
            filesGridView.Name = "filesGridView";
            filesGridView.OptionsBehavior.Editable = false;
            filesGridView.OptionsSelection.MultiSelect = true;
            filesGridView.OptionsView.ShowGroupPanel = false;
            filesGridView.OptionsView.ShowIndicator = false;
            filesGridView.SortInfo.AddRange(new[] { new GridColumnSortInfo(nameGridColumn, DevExpress.Data.ColumnSortOrder.Ascending) });
            filesGridView.SelectionChanged += filesGridView_SelectionChanged;
            filesGridView.CustomColumnSort += filesGridView_CustomColumnSort;
            filesGridView.DoubleClick += filesGridView_DoubleClick;
            //
            // nameGridColumn
            //
            nameGridColumn.Caption = "Name";
            nameGridColumn.FieldName = "Name";
            nameGridColumn.Name = "nameGridColumn";
            nameGridColumn.Visible = true;
            nameGridColumn.VisibleIndex = 0;
            nameGridColumn.Width = 150;
            //
            // descriptionGridColumn
            //
            descriptionGridColumn.Caption = "Beschreibung";
            descriptionGridColumn.FieldName = "Description";
            descriptionGridColumn.Name = "descriptionGridColumn";
            descriptionGridColumn.Visible = true;
            descriptionGridColumn.VisibleIndex = 1;
            descriptionGridColumn.Width = 180;
            //
            // sizeGridColumn
            //
            sizeGridColumn.Caption = "Größe";
            sizeGridColumn.FieldName = "PrintableFileSize";
            sizeGridColumn.Name = "sizeGridColumn";
            sizeGridColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            sizeGridColumn.Visible = true;
            sizeGridColumn.VisibleIndex = 2;
            sizeGridColumn.Width = 90;
            //
            // modifiedAtGridColumn
            //
            modifiedAtGridColumn.Caption = "Geändert";
            modifiedAtGridColumn.FieldName = "FormattedFileChangeDate";
            modifiedAtGridColumn.Name = "modifiedAtGridColumn";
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
            // buttonClose
            //
            buttonClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonClose.DialogResult = DialogResult.Cancel;
            //
            // formBottomPanel1
            //
            formBottomPanel1.Controls.Add(buttonImport);
            formBottomPanel1.Controls.Add(buttonOpen);
            formBottomPanel1.Controls.Add(buttonProperties);
            formBottomPanel1.Controls.Add(buttonDelete);
            formBottomPanel1.Controls.Add(buttonCheckOrphaned);
            formBottomPanel1.Controls.Add(buttonClose);
            formBottomPanel1.Dock = DockStyle.Bottom;
            formBottomPanel1.Location = new System.Drawing.Point(0, 472);
            formBottomPanel1.Name = "formBottomPanel1";
            formBottomPanel1.Size = new System.Drawing.Size(800, 44);
            formBottomPanel1.TabIndex = 11;
            //
            // formTopHorizontalLine
            //
            formTopHorizontalLine.Dock = DockStyle.Top;
            formTopHorizontalLine.Location = new System.Drawing.Point(0, 0);
            formTopHorizontalLine.Name = "formTopHorizontalLine";
            formTopHorizontalLine.Size = new System.Drawing.Size(800, 1);
            formTopHorizontalLine.TabIndex = 13;
            //
            // splitContainer
            //
            splitContainer.Dock = DockStyle.Fill;
            splitContainer.FixedPanel = FixedPanel.Panel1;
            splitContainer.Location = new System.Drawing.Point(0, 1);
            splitContainer.Name = "splitContainer";
            splitContainer.Panel1.Controls.Add(categoriesControl);
            splitContainer.Panel1MinSize = 210;
            splitContainer.Panel2.Controls.Add(filesGridControl);
            splitContainer.Size = new System.Drawing.Size(800, 471);
            splitContainer.SplitterDistance = 210;
            splitContainer.SplitterWidth = 1;
            splitContainer.TabIndex = 14;
            //
            // AssetManagementFilesForm
            //
            AutoScaleMode = AutoScaleMode.None;
            CancelButton = buttonClose;
            ClientSize = new System.Drawing.Size(800, 516);
            Controls.Add(splitContainer);
            Controls.Add(formBottomPanel1);
            Controls.Add(formTopHorizontalLine);
            Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            MinimizeBox = false;
            MinimumSize = new System.Drawing.Size(816, 555);
            Name = "AssetManagementFilesForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Dateien verwalten";
            Load += AssetManagementFilesForm_Load;
            FormClosing += AssetManagementFilesForm_FormClosing;
            ((ISupportInitialize)filesGridControl).EndInit();
            ((ISupportInitialize)filesGridView).EndInit();
            formBottomPanel1.ResumeLayout(false);
            splitContainer.Panel1.ResumeLayout(false);
            splitContainer.Panel2.ResumeLayout(false);
            ((ISupportInitialize)splitContainer).EndInit();
            splitContainer.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
