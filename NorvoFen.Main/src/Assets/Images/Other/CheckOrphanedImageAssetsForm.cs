/*
 * Lists image assets that nothing references, so the user can preview, open or delete them. When
 * the form is first shown, it adds a red-row rule and starts a scan in a progress worker. The scan
 * checks each image ID from the asset manager and reports every asset that is neither
 * non-deletable nor referenced; the progress handler appends each reported asset to the collection
 * bound to the grid. If no row results, a message is shown and the form closes with Cancel.
 * Selection and focus changes drive the preview and DoUpdateUI, and deletion locks the selected
 * assets around a confirmation prompt.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using ZetaLongPaths;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeGui.Progress;
using NorvoFen.ExtendedControls.Core.Skinning.CustomGrid;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;

namespace NorvoFen.Main.Assets.Images.Other
{
    /// <summary>
    /// Grid rows are WebImageAsset objects kept in the WebImageAssetCollection set as the grid's
    /// data source; add, deletion and both custom sorts cast DataSource back to that type.
    /// </summary>
    public class CheckOrphanedImageAssetsForm : NorvoFen.ExtendedControls.Core.Skinning.CustomForm.DevExpressXtraFormBase
    {
        private System.ComponentModel.IContainer components;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl panelControl1;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonOK;
        private NorvoFen.Main.Assets.Images.Main.ImagePreviewUserControl previewControl;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonOpen;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonRescan;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton buttonDelete;
        private MyGridControl imagesGridControl;
        private MyGridView imagesGridView;
        private GridColumn folderGridColumn;
        private GridColumn nameGridColumn;
        private GridColumn sizeGridColumn;
        private GridColumn modifiedAtGridColumn;
        /// <summary>
        /// Hidden column bound to FileExists; makeRedConditions looks it up by that field name, so
        /// renaming the field breaks the red marking.
        /// </summary>
        private GridColumn nonVisibleFileExists;
        private GridColumn nonVisibleSizeNumeric;
        private GridColumn nonVisibleFileChangeDate;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel formBottomPanel1;

        public CheckOrphanedImageAssetsForm()
        {
            InitializeComponent();
        }

        public override void DoUpdateUI(NorvoFen.ExtendedControls.Core.General.UIUpdating.UpdateUIInformation information)
        {
            // Nothing is updated in the designer or while the application is exiting.
            if (!DesignMode && !MainHost.Current.IsExiting)
            {
                if (UuiController.ShouldProcess(information))
                {
                    base.DoUpdateUI(information);


                    // ---------------------------------------------------------------------------

                    bool hasAtLeastOneSelectedItem = (imagesGridView.SelectedRowsCount > 0);
                    bool hasExactlyOneSelectedItem = (imagesGridView.SelectedRowsCount == 1);

                    // Open works on one file, so it needs exactly one selected row;
                    // buttonOpen_Click takes the first selected row without checking, relying on
                    // this.
                    buttonOpen.Enabled = hasExactlyOneSelectedItem;

                    buttonDelete.Enabled = hasAtLeastOneSelectedItem;
                }
            }
        }


        private void scanAsync()
        {
            // A fresh empty collection drops the results of any earlier scan, so Rescan starts
            // from zero rows.
            imagesGridControl.DataSource = new WebImageAssetCollection();
            imagesGridView.RefreshData();

            // With no rows, this leaves Open and Delete disabled during the scan.
            PerformUpdateUI();

            MainHost host = MainHost.Current;

            // The using body is empty; the work lives in the two delegates handed to the progress
            // GUI, the first doing the scan and the second taking each reported asset.
            using (new BackgroundWorkerLongProgressGui(host, delegate(object sender, DoWorkEventArgs e)
            {
                BackgroundWorkerLongProgress progressControl = (BackgroundWorkerLongProgress)sender;

                IEnumerable<int> image_ids = MainHost.Current.WebProject.AssetManager.GetAllImageAssetIDs();

                foreach (int image_id in image_ids)
                {
                    // Checked before each asset, so a cancel stops the loop between assets; assets
                    // already reported stay in the grid.
                    if (progressControl.CancellationPending)
                    {
                        e.Cancel = true;
                        break;
                    }

                    WebImageAsset image_asset = MainHost.Current.WebProject.AssetManager.GetImageAssetByID(image_id);

                    progressControl.OwningForm.ProgressText = string.Format(Resources.Str_UIAssets_ImageIsBeingChecked, image_asset.Name);

                    // Non-deletable assets count as referenced, so they are never listed, and the
                    // || skips the reference lookup for them.
                    bool is_referenced = image_asset.IsNotDeletable || MainHost.Current.WebProject.AssetManager.IsImageAssetBeingReferenced(image_asset);

                    // Unreferenced assets travel as UserState with a percentage of 0; the progress
                    // handler reads only the asset.
                    if (!is_referenced)
                    {
                        // Item hinzufügen

                        progressControl.ReportProgress(0, image_asset);
                    }
                }

            }, delegate(object sender, ProgressChangedEventArgs e)
                       {
                           // The worker delegate above reports only WebImageAsset objects, so this
                           // cast returns the reported asset.
                           WebImageAsset image_asset = e.UserState as WebImageAsset;
                           this.add(image_asset);
                       }))
            {

            }

            // Wenn nix zum Löschen gefunden wurden, das melden und Formular schließen

            if (imagesGridView.RowCount <= 0)
            {
                // Zero rows means no unreferenced asset was added; after the message, Cancel is
                // set as the dialog result before Close so the caller sees it.
                MainHost.Current.MessageBoxShow(this, Resources.Str_UIAssets_AllImageFilesAreReferenced, RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                DialogResult = DialogResult.Cancel;
                Close();
            }

        }


        private void add(WebImageAsset item)
        {
            // This is the collection scanAsync installed; RefreshData makes the view show the new
            // item.
            WebImageAssetCollection collection = (WebImageAssetCollection)imagesGridControl.DataSource;

            collection.Add(item);

            imagesGridView.RefreshData();
        }


        private void doDeleteSelectedItems()
        {
            // The selection is copied into a list first, so the loop below does not depend on row
            // handles while rows are being removed.
            List<WebImageAsset> theList = imagesGridView.GetSelectedRows().Select(rowHandle => (WebImageAsset)imagesGridView.GetRow(rowHandle)).ToList();

            WebImageAssetCollection collection = (WebImageAssetCollection)imagesGridControl.DataSource;

            foreach (WebImageAsset item in theList)
            {
                // The asset is deleted before it leaves the list; if Delete throws, the rest stay
                // listed and the exception reaches buttonDelete_Click, whose finally still
                // releases the locks.
                item.Delete();
                collection.Remove(item);
            }

            imagesGridView.RefreshData();
        }


        private void updatePreview()
        {
            bool updatePerformed = false;

            // A preview needs exactly one selected row; zero or several rows, a null row or a
            // missing original file all fall through to HideImage.
            if (imagesGridView.SelectedRowsCount == 1)
            {
                WebImageAsset image_asset = (WebImageAsset)imagesGridView.GetRow(imagesGridView.GetSelectedRows()[0]);

                if (image_asset != null)
                {
                    if (image_asset.DoesFileExist(ImageFileVersion.OriginalImage))
                    {
                        #region Vorschau anzeigen

                        // The preview's error state is cleared before each new file is displayed.
                        previewControl.ResetError();

                        previewControl.DisplayFile(new ZlpFileInfo(image_asset.GetFilePath(ImageFileVersion.OriginalImage)));
                        updatePerformed = true;

                        #endregion
                    }
                }
            }

            if (!updatePerformed)
            {
                previewControl.HideImage();
            }

            // Button states are refreshed after every preview change.
            PerformUpdateUI();
        }

        private void CheckOrphanedImageAssetsForm_Load(object sender, EventArgs e)
        {
            // The grid is still empty at Load because scanning starts only in Shown, so
            // updatePreview hides the image and the buttons start disabled.
            CenterToParent();

            // Leeres Bild anzeigen

            updatePreview();

            // ---------------------------------------------------------------------------

            PerformUpdateUI();
        }

        private void CheckOrphanedImageAssetsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void CheckOrphanedImageAssetsForm_Shown(object sender, EventArgs e)
        {
            // The red rule is added before the first scan, so rows are coloured as they arrive;
            // the scan starts only once the form is visible.
            this.makeRedConditions();

            // Die gesamte Checkarbeit erledigen

            scanAsync();
        }

        private void imageListView_DoubleClick(object sender, EventArgs e)
        {
            // Button states are refreshed first, so a double click acts as Open only when exactly
            // one row is selected.
            PerformUpdateUI();
            if (buttonOpen.Enabled)
            {
                buttonOpen.PerformClick();
            }
        }

        private void buttonOpen_Click(object sender, EventArgs e)
        {
            // Takes the first selected row; DoUpdateUI enables this button only when exactly one
            // row is selected.
            WebImageAsset image_asset = (WebImageAsset)imagesGridView.GetRow(imagesGridView.GetSelectedRows()[0]);

            MainHost.Current.ShellExecute(image_asset.GetFilePath(ImageFileVersion.OriginalImage));
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (imagesGridView.SelectedRowsCount > 0)
            {
                // Sollen die Bilder wirklich weg? Fragen!

                #region Sperren

                // Alles sperren, was man sperren kann

                List<IDisposable> locks = new List<IDisposable>();
                // Locks are taken inside the try, so any lock already acquired is released by the
                // finally even if a later Lock call, the prompt or the deletion throws.
                try
                {
                foreach (int row_handle in imagesGridView.GetSelectedRows())
                {
                    WebImageAsset image_asset = (WebImageAsset)imagesGridView.GetRow(row_handle);

                    locks.Add(MainHost.Current.WebProject.LockManager.Lock(image_asset));
                }

                #endregion

                #region Nachfragen

                string question_text;

                // Singular or plural question text, chosen by the number of selected rows.
                if (imagesGridView.SelectedRowsCount == 1)
                {
                    question_text = Resources.Str_UIAssets_DoYouReallyWantToDeleteTheSelectedImage;
                }
                else
                {
                    question_text = Resources.Str_UIAssets_DoYouReallyWantToDeleteTheSelectedImages;
                }

                // Agile: Antwortbezeichnung muss spezifisch sein
                string button_text;
                // The Yes button names the action, singular or plural, instead of a plain Yes.
                if (imagesGridView.SelectedRowsCount == 1)
                {
                    button_text = Resources.SR_DeleteImage;
                }
                else
                {
                    button_text = Resources.SR_DeleteImages;
                }

                MyMessageBoxInformation messageBox = new MyMessageBoxInformation();
                messageBox.Owner = this;
                messageBox.Text = question_text;
                messageBox.Caption = RuntimeBaseConfiguration.ApplicationTitle;
                messageBox.Buttons = MessageBoxButtons.YesNo;
                messageBox.Icon = MessageBoxIcon.Question;
                // No is the default button, so pressing Enter does not delete.
                messageBox.DefaultButton = MessageBoxDefaultButton.Button2;
                messageBox.SetButtonText(DialogResult.Yes, button_text);
                messageBox.SetButtonText(DialogResult.No, Resources.SR_Cancel);

                // Deletion runs only on Yes; No or closing the box leaves every asset in place.
                if (MainHost.Current.MessageBoxShow(messageBox) == DialogResult.Yes)
                {
                    this.doDeleteSelectedItems();
                }

                // Runs whether or not the user confirmed, so the buttons match the selection left
                // after any deletion.
                PerformUpdateUI();

                #endregion
                }
                finally
                {
                    // Every lock taken above is released here, in the order acquired.
                    foreach (IDisposable l in locks)
                    {
                        l.Dispose();
                    }
                }
            }
        }

        private void buttonRescan_Click(object sender, EventArgs e)
        {
            scanAsync();
        }

        /// <summary>
        /// Colours the whole row red where the hidden FileExists column is false, marking assets
        /// whose file is missing.
        /// </summary>
        private void makeRedConditions()
        {
            // Fehlende Dateien rot markieren

            DevExpress.XtraGrid.StyleFormatCondition format_condition = new DevExpress.XtraGrid.StyleFormatCondition();
            format_condition.Appearance.ForeColor = Color.Red;
            format_condition.Appearance.Options.UseForeColor = true;
            format_condition.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
            format_condition.Column = imagesGridView.Columns["FileExists"];
            format_condition.Value1 = false;
            format_condition.ApplyToRow = true;
            imagesGridView.FormatConditions.Add(format_condition);
        }

        /// <summary>
        /// Selection and focus changes are handled the same way: buttons first, then the preview.
        /// </summary>
        private void imagesGridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            PerformUpdateUI();

            updatePreview();
        }

        private void imagesGridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            PerformUpdateUI();

            updatePreview();
        }

        /// <summary>
        /// Custom Sortierung für jede Spalte, wenn es nötig ist
        /// </summary>
        private void imagesGridView_CustomColumnSort(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnSortEventArgs e)
        {
            // Sorts by the actual file size instead of the displayed PrintableFileSize text, where
            // a text comparison could place "2 MB" before "900 KB".
            if (e.Column == sizeGridColumn)
            {
                // Spalte mit Dateigröße: Numerisch nach Größe sortieren

                WebImageAsset item1 = ((WebImageAssetCollection)imagesGridView.DataSource)[e.ListSourceRowIndex1];
                WebImageAsset item2 = ((WebImageAssetCollection)imagesGridView.DataSource)[e.ListSourceRowIndex2];

                // Handled makes the grid use Result; columns not matched here keep the default
                // sort.
                e.Handled = true;
                e.Result = Comparer.Default.Compare(item1.GetFileSize(ImageFileVersion.OriginalImage), item2.GetFileSize(ImageFileVersion.OriginalImage));
            }
            else if (e.Column == modifiedAtGridColumn)
            {
                // Spalte mit Änderungsdatum: nach Datum sortieren

                WebImageAsset item1 = ((WebImageAssetCollection)imagesGridView.DataSource)[e.ListSourceRowIndex1];
                WebImageAsset item2 = ((WebImageAssetCollection)imagesGridView.DataSource)[e.ListSourceRowIndex2];

                e.Handled = true;
                e.Result = Comparer.Default.Compare(item1.GetFileChangeDate(ImageFileVersion.OriginalImage), item2.GetFileChangeDate(ImageFileVersion.OriginalImage));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the grid on the left and the preview on the right inside a padded panel, with the
        /// buttons in the bottom panel. The grid starts sorted by change date, newest first, and
        /// allows selecting several rows, which Delete works on. Enter and Escape both trigger the
        /// Close button.
        /// </summary>
        private void InitializeComponent()
        {
            imagesGridControl = new MyGridControl();
            imagesGridView = new MyGridView();
            folderGridColumn = new GridColumn();
            nameGridColumn = new GridColumn();
            sizeGridColumn = new GridColumn();
            modifiedAtGridColumn = new GridColumn();
            nonVisibleFileExists = new GridColumn();
            nonVisibleSizeNumeric = new GridColumn();
            nonVisibleFileChangeDate = new GridColumn();
            buttonRescan = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            buttonOK = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            buttonDelete = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            buttonOpen = new NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal.MySimpleButton();
            previewControl = new NorvoFen.Main.Assets.Images.Main.ImagePreviewUserControl();
            panelControl1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomPanel.MyPanelControl();
            formBottomPanel1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomForm.FormBottomPanel();
            ((ISupportInitialize)imagesGridControl).BeginInit();
            ((ISupportInitialize)imagesGridView).BeginInit();
            ((ISupportInitialize)panelControl1).BeginInit();
            panelControl1.SuspendLayout();
            formBottomPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // imagesGridControl
            // 
            imagesGridControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            imagesGridControl.Location = new Point(16, 16);
            imagesGridControl.MainView = imagesGridView;
            imagesGridControl.Name = "imagesGridControl";
            imagesGridControl.Size = new Size(449, 344);
            imagesGridControl.TabIndex = 0;
            imagesGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { imagesGridView });
            // 
            // imagesGridView
            // 
            imagesGridView.Appearance.Empty.Font = new Font("Segoe UI", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
            imagesGridView.Appearance.EvenRow.Font = new Font("Segoe UI", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
            imagesGridView.Appearance.FocusedCell.Font = new Font("Segoe UI", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
            imagesGridView.Appearance.FocusedRow.Font = new Font("Segoe UI", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
            imagesGridView.Appearance.GroupPanel.Font = new Font("Segoe UI", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
            imagesGridView.Appearance.GroupRow.Font = new Font("Segoe UI", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
            imagesGridView.Appearance.HeaderPanel.Font = new Font("Segoe UI", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
            imagesGridView.Appearance.OddRow.Font = new Font("Segoe UI", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
            imagesGridView.Appearance.Row.Font = new Font("Segoe UI", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
            imagesGridView.Appearance.SelectedRow.Font = new Font("Segoe UI", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
            imagesGridView.Columns.AddRange(new GridColumn[] { folderGridColumn, nameGridColumn, sizeGridColumn, modifiedAtGridColumn, nonVisibleFileExists, nonVisibleSizeNumeric, nonVisibleFileChangeDate });
            imagesGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            imagesGridView.GridControl = imagesGridControl;
            imagesGridView.Name = "imagesGridView";
            imagesGridView.OptionsBehavior.Editable = false;
            imagesGridView.OptionsCustomization.AllowColumnMoving = false;
            imagesGridView.OptionsCustomization.AllowFilter = false;
            imagesGridView.OptionsCustomization.AllowGroup = false;
            imagesGridView.OptionsCustomization.AllowQuickHideColumns = false;
            imagesGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            imagesGridView.OptionsSelection.MultiSelect = true;
            imagesGridView.OptionsSelection.UseIndicatorForSelection = false;
            imagesGridView.OptionsView.EnableAppearanceEvenRow = true;
            imagesGridView.OptionsView.EnableAppearanceOddRow = true;
            imagesGridView.OptionsView.ShowGroupPanel = false;
            imagesGridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            imagesGridView.OptionsView.ShowIndicator = false;
            imagesGridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            imagesGridView.SortInfo.AddRange(new GridColumnSortInfo[] { new GridColumnSortInfo(modifiedAtGridColumn, DevExpress.Data.ColumnSortOrder.Descending) });
            imagesGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(imagesGridView_SelectionChanged);
            imagesGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(imagesGridView_FocusedRowChanged);
            imagesGridView.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(imagesGridView_CustomColumnSort);
            imagesGridView.DoubleClick += new EventHandler(imageListView_DoubleClick);
            // 
            // folderGridColumn
            // 
            folderGridColumn.Caption = "Album";
            folderGridColumn.FieldName = "VisualPath";
            folderGridColumn.Name = "folderGridColumn";
            folderGridColumn.Visible = true;
            folderGridColumn.VisibleIndex = 0;
            folderGridColumn.Width = 135;
            // 
            // nameGridColumn
            // 
            nameGridColumn.Caption = "Name";
            nameGridColumn.FieldName = "Name";
            nameGridColumn.Name = "nameGridColumn";
            nameGridColumn.Visible = true;
            nameGridColumn.VisibleIndex = 1;
            nameGridColumn.Width = 135;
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
            sizeGridColumn.Width = 60;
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
            modifiedAtGridColumn.Width = 120;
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
            // buttonRescan
            // 
            buttonRescan.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            buttonRescan.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonRescan.Appearance.Font = new Font("Segoe UI Semibold", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            buttonRescan.Appearance.Options.UseFont = true;
            buttonRescan.InternalCaptionOffset = new Point(0, 0);
            buttonRescan.InternalImageOffset = new Point(0, 0);
            buttonRescan.Location = new Point(484, 8);
            buttonRescan.Name = "buttonRescan";
            buttonRescan.Size = new Size(103, 28);
            buttonRescan.TabIndex = 4;
            buttonRescan.Text = "Aktualisieren";
            buttonRescan.WantDrawFocusRectangle = false;
            buttonRescan.Click += new EventHandler(buttonRescan_Click);
            // 
            // buttonOK
            // 
            buttonOK.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonOK.Appearance.Font = new Font("Segoe UI Semibold", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            buttonOK.Appearance.Options.UseFont = true;
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.InternalCaptionOffset = new Point(0, 0);
            buttonOK.InternalImageOffset = new Point(0, 0);
            buttonOK.Location = new Point(592, 8);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(103, 28);
            buttonOK.TabIndex = 5;
            buttonOK.Text = "Schließen";
            buttonOK.WantDrawFocusRectangle = false;
            // 
            // buttonDelete
            // 
            buttonDelete.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            buttonDelete.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            buttonDelete.Appearance.Font = new Font("Segoe UI Semibold", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            buttonDelete.Appearance.Options.UseFont = true;
            buttonDelete.InternalCaptionOffset = new Point(0, 0);
            buttonDelete.InternalImageOffset = new Point(0, 0);
            buttonDelete.Location = new Point(110, 8);
            buttonDelete.Name = "buttonDelete";
            buttonDelete.Size = new Size(93, 28);
            buttonDelete.TabIndex = 2;
            buttonDelete.Text = "Löschen";
            buttonDelete.WantDrawFocusRectangle = false;
            buttonDelete.Click += new EventHandler(buttonDelete_Click);
            // 
            // buttonOpen
            // 
            buttonOpen.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            buttonOpen.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            buttonOpen.Appearance.Font = new Font("Segoe UI Semibold", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            buttonOpen.Appearance.Options.UseFont = true;
            buttonOpen.InternalCaptionOffset = new Point(0, 0);
            buttonOpen.InternalImageOffset = new Point(0, 0);
            buttonOpen.Location = new Point(12, 8);
            buttonOpen.Name = "buttonOpen";
            buttonOpen.Size = new Size(93, 28);
            buttonOpen.TabIndex = 1;
            buttonOpen.Text = "Öffnen";
            buttonOpen.WantDrawFocusRectangle = false;
            buttonOpen.Click += new EventHandler(buttonOpen_Click);
            // 
            // previewControl
            // 
            previewControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            previewControl.Appearance.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            previewControl.Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            previewControl.Appearance.Options.UseFont = true;
            previewControl.Appearance.Options.UseForeColor = true;
            previewControl.Image = null;
            previewControl.Location = new Point(481, 16);
            previewControl.Name = "previewControl";
            previewControl.Size = new Size(210, 344);
            previewControl.TabIndex = 0;
            // 
            // panelControl1
            // 
            panelControl1.Appearance.BackColor = Color.Transparent;
            panelControl1.Appearance.Options.UseBackColor = true;
            panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl1.Controls.Add(previewControl);
            panelControl1.Controls.Add(imagesGridControl);
            panelControl1.Dock = DockStyle.Fill;
            panelControl1.Location = new Point(0, 0);
            panelControl1.Name = "panelControl1";
            panelControl1.Padding = new Padding(16);
            panelControl1.Size = new Size(707, 379);
            panelControl1.TabIndex = 0;
            // 
            // formBottomPanel1
            // 
            formBottomPanel1.Controls.Add(buttonOK);
            formBottomPanel1.Controls.Add(buttonRescan);
            formBottomPanel1.Controls.Add(buttonDelete);
            formBottomPanel1.Controls.Add(buttonOpen);
            formBottomPanel1.Dock = DockStyle.Bottom;
            formBottomPanel1.Font = new Font("Segoe UI", 17f, FontStyle.Regular, GraphicsUnit.Pixel);
            formBottomPanel1.Location = new Point(0, 379);
            formBottomPanel1.Name = "formBottomPanel1";
            formBottomPanel1.Size = new Size(707, 44);
            formBottomPanel1.TabIndex = 11;
            // 
            // CheckOrphanedImageAssetsForm
            // 
            AcceptButton = buttonOK;
            Appearance.BackColor = Color.FromArgb(247, 247, 247);
            Appearance.Font = new Font("Segoe UI", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
            Appearance.ForeColor = Color.FromArgb(54, 59, 67);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseForeColor = true;
            AutoScaleMode = AutoScaleMode.None;
            CancelButton = buttonOK;
            ClientSize = new Size(707, 423);
            Controls.Add(panelControl1);
            Controls.Add(formBottomPanel1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new Size(713, 451);
            Name = "CheckOrphanedImageAssetsForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Nicht verwendete Bilder";
            FormClosing += new FormClosingEventHandler(CheckOrphanedImageAssetsForm_FormClosing);
            Load += new EventHandler(CheckOrphanedImageAssetsForm_Load);
            Shown += new EventHandler(CheckOrphanedImageAssetsForm_Shown);
            ((ISupportInitialize)imagesGridControl).EndInit();
            ((ISupportInitialize)imagesGridView).EndInit();
            ((ISupportInitialize)panelControl1).EndInit();
            panelControl1.ResumeLayout(false);
            formBottomPanel1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }

}
