/*
 * Lists image assets in the current web project that are neither marked non-deletable nor
 * referenced, so the user can preview, open or delete them. When the form is first shown it adds a
 * red-row rule and runs a scan: a worker walks every image asset ID and reports each orphan, and
 * the progress handler appends it to the grid's collection. Grid selection drives both the preview
 * and the enabled state of the buttons through DoUpdateUI. Deleting first takes and releases a
 * lock on each selected asset, then asks for confirmation, deletes each asset and removes it from
 * the grid.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZetaLongPaths;
using Zeta.EnterpriseLibrary.Data.Caching;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.RuntimeBase;
using NorvoFen.RuntimeBase.AppHost;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeGui.Progress;

namespace NorvoFen.Main.UI.Assets.Images.Other
{
    public partial class CheckOrphanedImageAssetsForm : SolsaRel.General.Base.DevExpressXtraFormBase
    {
        public CheckOrphanedImageAssetsForm()
        {
            InitializeComponent();
        }

        #region Reused Methods
        /// <summary>
        /// Does nothing in the designer, while the application is exiting, or when UuiController
        /// declines the update. Select All is enabled only if some rows are still unselected: with
        /// 5 rows and 3 selected it is enabled, with 5 of 5 it is disabled. Open needs exactly one
        /// selected row; Delete needs at least one.
        /// </summary>
        public override void DoUpdateUI(SolsaRel.General.UIUpdating.UpdateUIInformation information)
        {
            if (!DesignMode && !MainHost.Current.IsExiting)
            {
                if (UuiController.ShouldProcess(information))
                {
                    base.DoUpdateUI(information);

                    var hasSelectedRows = imagesGridView.SelectedRowsCount > 0;
                    var hasOneSelectedRow = imagesGridView.SelectedRowsCount == 1;

                    buttonSelectAll.Enabled = imagesGridView.RowCount > 0 && imagesGridView.RowCount != imagesGridView.SelectedRowsCount;
                    buttonOpen.Enabled = hasOneSelectedRow;
                    buttonDelete.Enabled = hasSelectedRows;
                }
            }
        }
        #endregion

        private void scanAsync()
        {
            // Binding a fresh empty collection makes a rescan replace earlier results instead of
            // adding to them.
            imagesGridControl.DataSource = new WebImageAssetCollection();
            imagesGridView.RefreshData();

            PerformUpdateUI(null);

            NorvoFen.Main.Code.AppHost.MainHost owner = NorvoFen.Main.Code.AppHost.MainHost.Current;

            // The loop checks for cancellation before each asset, not while an asset is being
            // checked.
            DoWorkEventHandler doWork_bgw = delegate(object sender, DoWorkEventArgs e)
            {
                BackgroundWorkerLongProgress bgw = (BackgroundWorkerLongProgress)sender;

                var allIDs = MainHost.Current.WebProject.AssetManager.GetAllImageAssetIDs();

                if (allIDs != null)
                {
                    foreach (var id in allIDs)
                    {
                        if (bgw.CancellationPending)
                        {
                            e.Cancel = true;
                            return;
                        }
                                        
                        var imageAsset = MainHost.Current.WebProject.AssetManager.GetImageAssetByID(id, DataCacheUsage.Default);
                        
                        // Loads the asset first so the progress text can show its name.
                        bgw.OwningForm.ProgressText = string.Format(NorvoFen.Main.Properties.Resources.Str_UIAssets_ImageIsBeingChecked, imageAsset.Name);

                        // Only assets that may be deleted and that nothing references are
                        // reported, with 0 as the percentage and the asset itself as UserState.
                        if (!imageAsset.IsNotDeletable && !MainHost.Current.WebProject.AssetManager.IsImageAssetBeingReferenced(imageAsset))
                        {
                            bgw.ReportProgress(0, imageAsset);
                        }
                    }
                }
           };

            // Receives each reported asset and appends it to the bound collection through add.
            ProgressChangedEventHandler progressChanged_bgw = delegate(object sender, ProgressChangedEventArgs e)
            {
                WebImageAsset item = e.UserState as WebImageAsset;

                add(item);
            };

            using (new BackgroundWorkerLongProgressGui(owner, doWork_bgw, progressChanged_bgw))
            {
            }
            
            // If the scan found nothing (also after a rescan once everything was deleted), the
            // user is told and the dialog closes with Cancel.
            if(imagesGridView.RowCount <= 0)
            {
                MainHost.Current.MessageBoxShow(this, NorvoFen.Main.Properties.Resources.Str_UIAssets_AllImageFilesAreReferenced, RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }

        /// <summary>
        /// Relies on scanAsync having bound a WebImageAssetCollection as the grid's DataSource; the
        /// cast fails on any other source.
        /// </summary>
        private void add(WebImageAsset item)
        {
            WebImageAssetCollection collection = (WebImageAssetCollection)imagesGridControl.DataSource;
            collection.Add(item);
            imagesGridView.RefreshData();
        }

        /// <summary>
        /// Selected rows are collected into a list before anything is removed, because removing
        /// items from the data source would leave the remaining row handles pointing at other rows.
        /// The grid is refreshed once after all deletions.
        /// </summary>
        private void DoDeleteSelectedItems()
        {
            var items = new List<WebImageAsset>();
            foreach (var rowHandle in imagesGridView.GetSelectedRows())
            {
                items.Add((WebImageAsset)imagesGridView.GetRow(rowHandle));
            }

            foreach (var item in items)
            {
                WebImageAssetCollection gridDataSource = (WebImageAssetCollection)imagesGridControl.DataSource;

                item.Delete(OutputInformation.All);

                gridDataSource.Remove(item);
            }

            imagesGridView.RefreshData();
        }

        /// <summary>
        /// The preview is shown only when exactly one row is selected and its source file exists on
        /// disk; in every other case the image is hidden.
        /// </summary>
        private void updatePreview()
        {
            bool showIt = false;

            if (imagesGridView.SelectedRowsCount == 1)
            {
                WebImageAsset imageAsset = (WebImageAsset)imagesGridView.GetRow(imagesGridView.GetSelectedRows()[0]);
                
                if (imageAsset != null)
                {
                    ZlpFileInfo fullPath = imageAsset.SourceFilePath;

                    if (fullPath.Exists)
                    {
                        // Clears any earlier error state so a previous failed file does not affect
                        // this one.
                        previewControl.ResetError();
                        previewControl.DisplayFile(fullPath);
                        showIt = true;
                    }
                }

                if (!showIt)
                {
                    previewControl.HideImage();
                }
            }
            else
            {
                previewControl.HideImage();
            }

            PerformUpdateUI(null);
        }
        
        #region Windows Form Events
        private void CheckOrphanedImageAssetsForm_Load(object sender, EventArgs e)
        {
            CenterToParent();
            updatePreview();
            PerformUpdateUI(null);
        }

        private void CheckOrphanedImageAssetsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// The red-row rule is added before scanning so rows are colored as they arrive.
        /// </summary>
        private void CheckOrphanedImageAssetsForm_Shown(object sender, EventArgs e)
        {
            makeRedConditions();

            scanAsync();
        }

        private void imageListView_DoubleClick(object sender, EventArgs e)
        {
            // Refreshes button state first so the Enabled check below reflects the current
            // selection, which means a double-click opens a file only when exactly one row is
            // selected.
            PerformUpdateUI(null);

            if (buttonOpen.Enabled)
            {
                buttonOpen.PerformClick();
            }
        }

        private void buttonOpen_Click(object sender, EventArgs e)
        {
            // Uses the first selected row; the button is enabled only when exactly one row is
            // selected.
            WebImageAsset imageAsset = (WebImageAsset) imagesGridView.GetRow(imagesGridView.GetSelectedRows()[0]);

            MainHost.Current.ShellExecute(imageAsset.SourceFilePath.FullName);
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (imagesGridView.SelectedRowsCount > 0)
            {
                // See, if something is blocked
                foreach (var rowHandle in imagesGridView.GetSelectedRows())
                {
                    WebImageAsset item = (WebImageAsset)imagesGridView.GetRow(rowHandle);

                    // Each lock is disposed at once, so no lock is held during the confirmation or
                    // the later deletion.
                    using (MainHost.Current.WebProject.LockManager.Lock(item))
                    {

                    }
                }

                // No blockings, so delete it
                string questionText = imagesGridView.SelectedRowsCount == 1 ? NorvoFen.Main.Properties.Resources.Str_UIAssets_DoYouReallyWantToDeleteTheSelectedImage : NorvoFen.Main.Properties.Resources.Str_UIAssets_DoYouReallyWantToDeleteTheSelectedImages;

                // The default button is the second one (No), so pressing Enter does not delete
                // anything.
                if(MainHost.Current.MessageBoxShow(this, questionText, RuntimeBaseConfiguration.ApplicationTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    DoDeleteSelectedItems();
                }

                // Runs whether or not the user confirmed, so the button states match what remains
                // in the grid.
                PerformUpdateUI(null);
            }
        }

        private void buttonSelectAll_Click(object sender, EventArgs e)
        {
            imagesGridView.SelectAll();
        }

        private void buttonRescan_Click(object sender, EventArgs e)
        {
            scanAsync();
        }
        #endregion

        /// <summary>
        /// Colors the whole row red when the hidden FileExists column is false, marking assets
        /// whose source file is missing.
        /// </summary>
        private void makeRedConditions()
        {
            DevExpress.XtraGrid.StyleFormatCondition cond = new DevExpress.XtraGrid.StyleFormatCondition();
            cond.Appearance.ForeColor = Color.Red;
            cond.Appearance.Options.UseForeColor = true;
            cond.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
            cond.Column = imagesGridView.Columns["FileExists"];
            cond.Value1 = false;
            cond.ApplyToRow = true;
            imagesGridView.FormatConditions.Add(cond);
        }

        #region Gridview Events
        private void imagesGridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            PerformUpdateUI(null);
            updatePreview();
        }

        private void imagesGridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            PerformUpdateUI(null);
            updatePreview();
        }

        /// <summary>
        /// The visible size and date columns are bound to formatted text, which would sort as
        /// strings; these branches compare the underlying FileSize and FileChangeDate values
        /// instead. The modified column starts sorted descending, so the newest files come first.
        /// Other columns are left unhandled and keep the default sort.
        /// </summary>
        private void imagesGridView_CustomColumnSort(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnSortEventArgs e)
        {
            if (e.Column == sizeGridColumn)
            {
                // The list source indexes refer to the bound collection itself, so rows are read
                // from it directly.
                WebImageAsset left = ((WebImageAssetCollection)imagesGridView.DataSource)[e.ListSourceRowIndex1];
                WebImageAsset right = ((WebImageAssetCollection)imagesGridView.DataSource)[e.ListSourceRowIndex2];

                e.Handled = true;
                e.Result = Comparer.Default.Compare(left.FileSize, right.FileSize);
            }
            else if (e.Column == modifiedAtGridColumn)
            {
                WebImageAsset left = ((WebImageAssetCollection)imagesGridView.DataSource)[e.ListSourceRowIndex1];
                WebImageAsset right = ((WebImageAssetCollection)imagesGridView.DataSource)[e.ListSourceRowIndex2];

                e.Handled = true;
                e.Result = Comparer.Default.Compare(left.FileChangeDate, right.FileChangeDate);
            }
        }
        #endregion
    }
}
