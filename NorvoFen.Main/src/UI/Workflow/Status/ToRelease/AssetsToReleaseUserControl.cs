/*
 * Panel that lists assets awaiting release, shows details and an optional image preview for a
 * single selection, and lets the user open, release or reject selected assets. Initialize must set
 * the asset type before FillAsync runs, because it picks the row icon and the query. On load it
 * fills the list, restores saved column layout and hooks the parent form's closing so the layout
 * is saved again. Every selection change refreshes the details panel and the preview, then
 * DoUpdateUI recomputes which buttons are enabled. Each row's Tag holds its asset, and every
 * handler reads the asset back from there.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.ProjectManagement;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
using NorvoFen.RuntimeBusinessLogic.Webbing.OperationalAspects.Workflow;
using NorvoFen.RuntimeGui.BaseControls;
using NorvoFen.RuntimeGui.Code.Presentation;
using NorvoFen.RuntimeGui.Code.UIUpdating;
using NorvoFen.RuntimeGui.MiscControls;
using Ralvenor.EnterpriseLibrary.Windows;
using Ralvenor.EnterpriseLibrary.Windows.Common;
using Ralvenor.EnterpriseLibrary.Windows.Persistance;

namespace NorvoFen.Main.UI.Workflow.Status.ToRelease
{
    public partial class AssetsToReleaseUserControl : DevExpressXtraUserControlBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="T:AssetsToReleaseUserControl"/> class.
        /// </summary>
        public AssetsToReleaseUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Set by Initialize and read both when filling and when choosing row icons; it keeps its
        /// default until Initialize is called.
        /// </summary>
        private AssetType _assetType;

        public
            override void DoUpdateUI(UpdateUIInformation information)
        {
            // Skips all UI refresh work while the host is exiting.
            if (MainHost.Current.IsExiting)
            {
                return;
            }

            // The update controller can filter out this refresh request, in which case nothing
            // below runs.
            if (!UuiController.ShouldProcess(information))
            {
                return;
            }

            base.DoUpdateUI(information);

            int itemsCount = assetsListView.Items.Count;
            int selectedItemsCount = assetsListView.SelectedItems.Count;

            // Goto needs exactly one selection because buttonGoto_Click reads SelectedItems[0].
            buttonGoto.Enabled = _gotoEnabled && selectedItemsCount == 1;

            buttonRelease.Enabled = buttonReject.Enabled = selectedItemsCount >= 1;
            // Example: with 5 rows and 2 selected, release, reject, select-all and select-none are
            // all enabled; with 5 of 5 selected, select-all turns off.
            buttonSelectAll.Enabled = itemsCount > 0 && selectedItemsCount < itemsCount;
            buttonSelectNone.Enabled = itemsCount > 0 && selectedItemsCount > 0;

            // Shown only for a single selection, matching UpdateDetailsPanel, which leaves the
            // fields unchanged otherwise.
            versionDetailsPanel.Visible = selectedItemsCount == 1;

            itemCountLabel.Text = String.Format(
                Resources.SR_PageItemsToReleaseUserControl_UpdateUI_Items,
                assetsListView.Items.Count);
        }

        /// <summary>
        /// Initializes the specified my asset type.
        /// </summary>
        /// <param name="myAssetType">Type of the my asset.</param>
        public void Initialize(AssetType myAssetType)
        {
            _assetType = myAssetType;
            // Non-image assets get no preview area; UpdatePreview checks this visibility before
            // showing anything.
            previewContainerPanel.Visible = myAssetType != AssetType.Other;
        }

        /// <summary>
        /// Adds the asset to list.
        /// </summary>
        /// <param name="asset">The asset.</param>
        private void AddAssetToList(
            WebAsset asset)
        {
            ListViewItem item = new ListViewItem();
            UpdateAssetInList(item, asset);
            assetsListView.Items.Add(item);
        }

        /// <summary>
        /// Updates the asset in list.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <param name="asset">The asset.</param>
        private void UpdateAssetInList(ListViewItem item, WebAsset asset)
        {
            // A new item starts with one sub-item, so this pads it to five and makes indexes 0 to
            // 3 valid; rows that already have enough sub-items are untouched.
            while (item.SubItems.Count < 5)
            {
                item.SubItems.Add(String.Empty);
            }
            item.SubItems[0].Text = asset.VisualPath;
            item.SubItems[1].Text = asset.GetUserReadableName(true);
            item.SubItems[2].Text = asset.VersionInfo.ModifiedUserNameIntelligent;
            // The date column shows formatted text but keeps the raw DateTime in the Tag, which
            // corresponds to the DateTime column type set in InitiallyFillLists.
            item.SubItems[3].Text = ProducerStringHelper.FormatDateAndTime(asset.VersionInfo.ModifiedDate);
            item.SubItems[3].Tag = asset.VersionInfo.ModifiedDate;

            // The keys match names set on imageList1; other asset types leave ImageKey unset and
            // show no icon.
            switch (_assetType)
            {
                case AssetType.ImageFile:
                    item.ImageKey = "image";
                    break;
                case AssetType.Other:
                    item.ImageKey = "file";
                    break;
            }

            // The asset stays on the row so the details, preview, goto, release and reject code
            // can get it back without a lookup.
            item.Tag = asset;
        }

        private void UpdateDetailsPanel()
        {
            if (assetsListView.SelectedItems.Count == 1)
            {
                ListViewItem item = assetsListView.SelectedItems[0];
                WebAsset asset = (WebAsset)item.Tag;
                detailsPathTextBox.Text = item.SubItems[0].Text;
                detailsNameTextBox.Text = item.SubItems[1].Text;
                detailsModifiedUserTextBox.Text = item.SubItems[2].Text;
                detailsModifiedDateTextBox.Text = item.SubItems[3].Text;
                // The comment has no column, so it is read from the asset instead of from a
                // sub-item.
                detailsComments.Text = asset.VersionInfo.ModifiedComment;
            }
        }

        private void UpdatePreview()
        {
            // A preview needs both an image asset type (panel visible) and the user's show-preview
            // toggle; otherwise the image is hidden.
            if (previewContainerPanel.Visible && _isPreviewVisible)
            {
                bool imageDisplayed = false;

                if (assetsListView.SelectedItems.Count == 1)
                {
                    // Selected assets that are not images leave imageDisplayed false and fall
                    // through to HideImage.
                    WebImageAsset imageAsset = assetsListView.SelectedItems[0].Tag as WebImageAsset;
                    if (imageAsset != null)
                    {
                        System.IO.FileInfo imagePath = imageAsset.SourceFilePath;
                        if (imagePath.Exists)
                        {
                            // Clears any error left from an earlier file before showing the new
                            // one.
                            previewControl.ResetError();
                            previewControl.DisplayFile(imagePath);
                            imageDisplayed = true;
                        }
                    }
                }

                if (!imageDisplayed)
                {
                    previewControl.HideImage();
                }
            }
            else
            {
                previewControl.HideImage();
            }

            // Refreshes button states after every preview change, including when the checkbox is
            // toggled.
            PerformUpdateUI();
        }

        /// <summary>
        /// Starts true; showPreviewCheckBox_CheckedChanged flips it on each change.
        /// </summary>
        private bool _isPreviewVisible = true;

        public bool IsPreviewVisible
        {
            get { return _isPreviewVisible; }
            set { _isPreviewVisible = value; }
        }

        #region Event handler

        private void AssetsToRelease_Load(object sender, EventArgs e)
        {
            // Skips loading data in the designer, where the host and project are not available.
            if (DesignMode)
            {
                return;
            }

            using (WaitCursor waitCursor = new WaitCursor(this))
            {
                InitiallyFillLists();
                FillItemToControls();

                // Column auto-sizing is done only when there are rows to measure.
                if (assetsListView.Items.Count > 0)
                {
                    assetsListView.AutoResizeColumns(
                        ColumnHeaderAutoResizeStyle.ColumnContent);
                }

                // Runs after auto-sizing so a saved layout wins over the computed widths.
                PersistanceHelper.RestoreState(assetsListView);

                // The control saves its list layout when the parent form closes.
                this.FindForm().FormClosing += new FormClosingEventHandler(this.AssetsToRelease_FormClosing);

                // Initial preview update
                UpdatePreview();

                PerformUpdateUI();
            }
        }

        private void AssetsToRelease_FormClosing(object sender, FormClosingEventArgs e)
        {
            PersistanceHelper.SaveState(this.assetsListView);
        }

        private void assetsListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateDetailsPanel();
            UpdatePreview();
            PerformUpdateUI();
        }

        private void assetsListView_DoubleClick(object sender, EventArgs e)
        {
            // Refreshes first so buttonGoto.Enabled reflects the current selection before it is
            // tested.
            PerformUpdateUI();

            if (buttonGoto.Enabled)
            {
                buttonGoto.PerformClick();
            }
        }

        private void buttonGoto_Click(object sender, EventArgs e)
        {
            // Exactly one row is selected here, because the button is enabled only in that case.
            ListViewItem item = assetsListView.SelectedItems[0];
            // Only assets with a physical file can be opened; other assets are ignored.
            WebAssetWithPhysicalFile asset = item.Tag as WebAssetWithPhysicalFile;

            if (asset != null)
            {
                MainHost.Current.ShellExecute(asset.SourceFilePath.FullName, new OutputInformation());
            }
        }

        private void buttonRelease_Click(object sender, EventArgs e)
        {
            using (WaitCursor waitCursor = new WaitCursor(this))
            {
                WebAssetCollection assets = new WebAssetCollection();
                foreach (ListViewItem item in assetsListView.SelectedItems)
                {
                    WebAsset asset = item.Tag as WebAsset;
                    assets.Add(asset);
                }
                // Selected rows are removed only after the main form confirms the release with OK;
                // any other result leaves the list unchanged.
                if (MainHost.Current.MainForm.ReleaseAssets(assets) == DialogResult.OK)
                {
                    // The removal is wrapped in BeginUpdate/EndUpdate inside try/finally, so
                    // redrawing resumes even if the removal throws.
                    assetsListView.BeginUpdate();
                    try
                    {
                        assetsListView.RemoveSelectedItems();
                    }
                    finally
                    {
                        assetsListView.EndUpdate();
                    }
                    PerformUpdateUI();
                }
            }
        }

        private void buttonReject_Click(object sender, EventArgs e)
        {
            using (WaitCursor waitCursor = new WaitCursor(this))
            {
                WebAssetCollection assets = new WebAssetCollection();
                foreach (ListViewItem item in assetsListView.SelectedItems)
                {
                    WebAsset asset = item.Tag as WebAsset;
                    assets.Add(asset);
                }
                // As with release, the rows are removed only when the reject dialog returns OK.
                if (MainHost.Current.MainForm.RejectAssets(assets) == DialogResult.OK)
                {
                    assetsListView.BeginUpdate();
                    try
                    {
                        assetsListView.RemoveSelectedItems();
                    }
                    finally
                    {
                        assetsListView.EndUpdate();
                    }
                }
            }
        }

        private void buttonSelectAll_Click(object sender, EventArgs e)
        {
            assetsListView.SelectAll();
        }

        private void buttonSelectNone_Click(object sender, EventArgs e)
        {
            assetsListView.SelectNone();
        }
        #endregion

        private void showPreviewCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Flips the stored flag on every change rather than reading the checkbox state, then
            // redraws the preview.
            IsPreviewVisible = !IsPreviewVisible;
            UpdatePreview();
        }
    }
}
