/*
 * Lists the current project's image assets that a background scan reports as matches, and lets the
 * user preview, open and delete them. When the form is shown, `scanAsync` runs: it empties the
 * grid's list and runs `CheckForOrphans` on a worker. Each match is passed through
 * `ReportProgress` to the `ProgressChanged` handler, which appends it to the list the grid is
 * bound to. Selection and focus changes then drive the button states in `DoUpdateUI` and the
 * preview in `updatePreview`. The grid's `DataSource` must stay a `List<OrphanedImageAssetModel>`,
 * because `add`, the delete path and the custom sort all cast it to that type directly.
 */
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ZetaLongPaths;
using NorvoFen.CommonInterfaces;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images.Usages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeGui.Progress;
using EltaTor.WinForms.Persistance;

namespace NorvoFen.Main.Assets.Images.Usage
{
    public partial class CheckOrphanedImageAssetsForm : DevExpressXtraFormBase
    {
        #region Constructor

        public CheckOrphanedImageAssetsForm()
        {
            this.InitializeComponent();

            // The grid view's `Init` runs only at runtime, not inside the designer.
            if (!DesignModeHelper.IsDesignMode)
            {
                this.imagesGridView.Init();
            }
        }

        #endregion

        #region UpdateUI

        /// <summary>
        /// Skipped in the designer, while the host is exiting, or when the controller says this
        /// request need not be processed. Open needs exactly one selected row because
        /// `buttonOpen_Click` reads only the first selected row; delete accepts any number of rows.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (DesignModeHelper.IsDesignMode)
                return;
            if (MainHost.Instance.IsExiting)
                return;

            if (!this.UuiController.ShouldProcess(information))
                return;

            base.DoUpdateUI(information);

            bool hasSelectionAny = this.imagesGridView.SelectedRowsCount > 0;
            bool hasSelectionExactlyOnce = this.imagesGridView.SelectedRowsCount == 1;

            this.buttonOpen.Enabled = hasSelectionExactlyOnce;
            this.buttonDelete.Enabled = hasSelectionAny;
        }

        #endregion

        #region Scan

        /// <summary>
        /// A new empty list replaces the data source on every run, so a rescan starts from zero
        /// rows instead of adding matches twice.
        /// </summary>
        private void scanAsync()
        {
            this.imagesGridControl.DataSource = new List<OrphanedImageAssetModel>();
            this.imagesGridView.RefreshData();
            this.PerformUpdateUI();

            var longProgressGuiParameters = new BackgroundWorkerLongProgressGuiParameters();
            longProgressGuiParameters.Worker = (sender, _) =>
            {
                // The worker thread builds the progress text from resources, so the application
                // culture is applied there too.
                MainHost.Instance.ApplyCulture();

                var bw = (BackgroundWorkerLongProgress)sender;
                ImageAssetUsageDeterminationController.CheckForOrphans(
                    MainHost.Instance.Project,
                    bw.GetCancelable(),
                    orphanCheck =>
                    {
                        // One callback can carry a progress asset, a match, or both; each part is
                        // handled on its own.
                        if (orphanCheck.ProgressAsset != null)
                        {
                            bw.SetProgressText(string.Format(Resources.Str_UIAssets_ImageIsBeingChecked, orphanCheck.ProgressAsset.Name));
                        }

                        if (orphanCheck.MatchAsset != null)
                        {
                            // The match travels as `UserState` with a percentage of 0, so the list
                            // is changed in `ProgressChanged` and not in the worker callback.
                            bw.ReportProgress(0, orphanCheck.MatchAsset);
                        }
                    });
            };
            longProgressGuiParameters.ProgressChanged = (_, e) =>
                {
                    var asset = (WebImageAsset)e.UserState;
                    this.add(asset);
                };
            longProgressGuiParameters.CancellationMode = ProgressCancellationMode.AutomaticPassThrough;
            // The empty `using` block shows the progress GUI only through construction and
            // disposal. The row count below is read after that.
            using (new BackgroundWorkerLongProgressGui(longProgressGuiParameters))
            {
            }

            // No matches means every image is referenced. The form then reports this and closes
            // with `Cancel`, on a rescan as well as on the first scan.
            if (this.imagesGridView.RowCount <= 0)
            {
                MainHost.Instance.MessageBoxShow(this,
                    Resources.Str_UIAssets_AllImageFilesAreReferenced,
                    RuntimeBaseConfiguration.ApplicationTitle,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        /// <summary>
        /// Each match is converted to a view model and the grid is refreshed at once, so rows
        /// appear one by one while the scan runs.
        /// </summary>
        private void add(WebImageAsset item)
        {
            var list = (List<OrphanedImageAssetModel>)this.imagesGridControl.DataSource;
            list.Add(item.ToViewModel());
            this.imagesGridView.RefreshData();
        }

        #endregion

        #region DeleteSelectedItems

        private void doDeleteSelectedItems()
        {
            // The selected models are copied up front because removing items from the list changes
            // which rows the row handles point to.
            var selectedItemsOnEntry = this.imagesGridView.GetSelectedRows()
                    .Select(rowHandle => (OrphanedImageAssetModel)this.imagesGridView.GetRow(rowHandle))
                    .ToList();
            var list = (List<OrphanedImageAssetModel>)this.imagesGridControl.DataSource;
            foreach (var selectedItem in selectedItemsOnEntry)
            {
                // The asset is deleted first and then its row is removed from the bound list; the
                // grid is refreshed once after the loop.
                selectedItem.Image.Delete();
                list.Remove(selectedItem);
            }

            this.imagesGridView.RefreshData();
        }

        #endregion

        #region Preview

        /// <summary>
        /// A preview is shown only when exactly one row is selected and its best file version
        /// exists. In every other case the preview is hidden, including when the row model is null.
        /// </summary>
        private void updatePreview()
        {
            var previewOkay = false;
            if (this.imagesGridView.SelectedRowsCount == 1)
            {
                var model = (OrphanedImageAssetModel)this.imagesGridView.GetRow(this.imagesGridView.GetSelectedRows()[0]);
                if (model != null && model.Image.DoesFileExist(ImageFileVersion.Best))
                {
                    // The earlier error state is cleared before the new file is displayed. The
                    // project's colour-profile setting decides how the file is loaded.
                    this.previewControl.ResetError();
                    this.previewControl.DisplayFile(new ZlpFileInfo(model.Image.GetFilePath(ImageFileVersion.Best)), model.Image.WebProject.SettingsImages.LoadImagesWithColorProfile);
                    previewOkay = true;
                }

                if (!previewOkay)
                {
                    this.previewControl.HideImage();
                }
            }
            else
            {
                this.previewControl.HideImage();
            }

            this.PerformUpdateUI();
        }

        #endregion

        #region Event handlers

        private void CheckOrphanedImageAssetsForm_Load(object sender, EventArgs e)
        {
            // The saved window state is restored without keeping the window ratio, with 70
            // suggested as the zoom percentage.
            var restoreInformation = new RestoreInformation
            {
                RespectWindowRatio = false,
                SuggestZoomPercent = 70,
            };
            WinFormsPersistanceHelper.RestoreState(MainHost.Instance.ApplicationLifetimeStorage, this, restoreInformation);

            // Centering runs after the restore, so the form is centered on its parent whatever
            // position was restored. The grid is still empty here, so the preview is hidden and
            // both buttons are disabled.
            this.CenterToParent();
            this.updatePreview();
            this.PerformUpdateUI();
        }

        private void CheckOrphanedImageAssetsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // State is saved on every close, including the automatic close when the scan finds
            // nothing.
            WinFormsPersistanceHelper.SaveState(MainHost.Instance.ApplicationLifetimeStorage, this);
        }

        private void CheckOrphanedImageAssetsForm_Shown(object sender, EventArgs e)
        {
            // The scan starts on `Shown` rather than `Load`, so the form is already visible when
            // the progress GUI appears.
            this.scanAsync();
        }

        private void imageListView_DoubleClick(object sender, EventArgs e)
        {
            // The button states are refreshed first so that `Enabled` matches the current
            // selection; a double-click opens a file only when exactly one row is selected.
            this.PerformUpdateUI();
            if (this.buttonOpen.Enabled)
            {
                this.buttonOpen.PerformClick();
            }
        }

        private void buttonOpen_Click(object sender, EventArgs e)
        {
            // This handler expects at least one selected row; it is reached only through the
            // button, which `DoUpdateUI` enables for exactly one selection.
            var selectedRows = this.imagesGridView.GetSelectedRows();
            var model = (OrphanedImageAssetModel)this.imagesGridView.GetRow(selectedRows[0]);
            MainHost.Instance.ShellExecute(model.Image.GetFilePath(ImageFileVersion.Best));
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (this.imagesGridView.SelectedRowsCount <= 0)
            {
                return;
            }

            var selectedRows = this.imagesGridView.GetSelectedRows();
            var locks = new List<IDisposable>();
            try
            {
                // A lock is taken on each selected image before the confirmation is shown. If
                // `Lock` throws partway through, the `finally` block still releases the locks
                // already taken.
                foreach (var selectedRow in selectedRows)
                {
                    var model = (OrphanedImageAssetModel)this.imagesGridView.GetRow(selectedRow);
                    // Each selected image stays locked while the user is asked to confirm and the
                    // images are deleted.
                    locks.Add(MainHost.Instance.Project.LockManager.Lock(model.Image));
                }

                // The message and the Yes caption are singular for one row and plural for more,
                // for example 1 row gives the single-image text and 3 rows the plural one.
                var deleteConfirmMessage = this.imagesGridView.SelectedRowsCount == 1 ? Resources.Str_UIAssets_DoYouReallyWantToDeleteTheSelectedImage : Resources.Str_UIAssets_DoYouReallyWantToDeleteTheSelectedImages;
                var yesButtonText = this.imagesGridView.SelectedRowsCount == 1 ? Resources.SR_DeleteImage : Resources.SR_DeleteImages;

                // `Button2`, the No/Cancel button, is the default, so pressing Enter does not
                // delete anything.
                if (MainHost.Instance.MessageBoxShow(
                        new MyMessageBoxInformation { Owner = this, Text = deleteConfirmMessage, Caption = RuntimeBaseConfiguration.ApplicationTitle, Buttons = MessageBoxButtons.YesNo, Icon = MessageBoxIcon.Question, DefaultButton = MessageBoxDefaultButton.Button2 }
                            .SetButtonText(DialogResult.Yes, yesButtonText)
                            .SetButtonText(DialogResult.No, Resources.SR_Cancel))
                    == DialogResult.Yes)
                {
                    this.doDeleteSelectedItems();
                }
            }
            finally
            {
                // The locks are released whether the user confirms, declines, or the delete
                // throws.
                locks.ForEach(l => l.Dispose());
            }

            this.PerformUpdateUI();
        }

        private void buttonRescan_Click(object sender, EventArgs e)
        {
            this.scanAsync();
        }

        private void imagesGridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            this.PerformUpdateUI();
            this.updatePreview();
        }

        private void imagesGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            this.PerformUpdateUI();
            this.updatePreview();
        }

        /// <summary>
        /// The size and modified columns show formatted strings, so they are sorted by their raw
        /// `FileSize` and `FileChangeDate` values instead. As text, sizes 9 and 10 would compare
        /// "9" after "10"; as numbers, 9 sorts first. `ListSourceRowIndex1/2` index the bound list
        /// directly. Other columns are left to the default sort.
        /// </summary>
        private void imagesGridView_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
        {
            if (e.Column == this.sizeGridColumn)
            {
                var rowModelA = ((List<OrphanedImageAssetModel>)((GridView)sender).DataSource)[e.ListSourceRowIndex1];
                var rowModelB = ((List<OrphanedImageAssetModel>)((GridView)sender).DataSource)[e.ListSourceRowIndex2];
                e.Handled = true;
                e.Result = Comparer.Default.Compare(rowModelA.FileSize, rowModelB.FileSize);
            }
            else if (e.Column == this.modifiedAtGridColumn)
            {
                var rowModelA = ((List<OrphanedImageAssetModel>)((GridView)sender).DataSource)[e.ListSourceRowIndex1];
                var rowModelB = ((List<OrphanedImageAssetModel>)((GridView)sender).DataSource)[e.ListSourceRowIndex2];
                e.Handled = true;
                e.Result = Comparer.Default.Compare(rowModelA.FileChangeDate, rowModelB.FileChangeDate);
            }
        }

        private void imagesGridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // Rows whose `FileExists` is false are drawn in red; all other rows use the skin's
            // dialog text colour.
            var model = (OrphanedImageAssetModel)this.imagesGridView.GetRow(e.RowHandle);
            e.Appearance.ForeColor = model.FileExists ? ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.DialogElementTextColor : System.Drawing.Color.Red;
        }

        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here before the base class runs its own
            // disposal.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
