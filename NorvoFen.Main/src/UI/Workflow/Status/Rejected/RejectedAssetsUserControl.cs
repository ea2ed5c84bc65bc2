/*
 * Shows the assets of one asset type (files or images) that are in the Rejected workflow state,
 * with a details panel, an optional image preview and buttons to open, manage or forward the
 * selected asset. Initialize sets the asset type and whether the preview panel is shown. FillAsync
 * then clears the list and hands AddAssetToList to AssetsToReleaseUserControl.CoreDoFillAsync,
 * which calls it for each asset. Every selection change refreshes the details panel and the
 * preview, then calls PerformUpdateUI, which leads to DoUpdateUI setting button states. On load
 * the list view's saved state is restored, and it is saved again when the parent form closes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Properties;
using NorvoFen.Main.UI.Assets.Files;
using NorvoFen.Main.UI.Assets.ImagesNew.Main;
using NorvoFen.Main.UI.Workflow.Status.ToRelease;
using NorvoFen.RuntimeBase.AppHost;
using NorvoFen.RuntimeBase.Sys;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
using NorvoFen.RuntimeBusinessLogic.Webbing.OperationalAspects.Workflow;
using NorvoFen.RuntimeGui.BaseControls;
using NorvoFen.RuntimeGui.Code.UIUpdating;
using System.Drawing;
using Zeta.EnterpriseLibrary.Windows.Common;
using Zeta.EnterpriseLibrary.Windows.Persistance;
using Zeta.EnterpriseLibrary.Windows.Controls;
using System.ComponentModel;
using DevExpress.XtraEditors;

namespace NorvoFen.Main.UI.Workflow.Status.Rejected
{
    public class RejectedAssetsUserControl : DevExpressXtraUserControlBase
    {
        public RejectedAssetsUserControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Does nothing while the host is exiting or when the controller declines this update. Open
        /// and Finish are enabled, and the details panel is shown, only when exactly one item is
        /// selected. Goto follows the GotoEnabled flag alone.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (!MainHost.Current.IsExiting
                && this.UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);

                int count = this.assetsListView.SelectedItems.Count;
                buttonOpen.Enabled = buttonFinish.Enabled = count == 1;
                buttonGoto.Enabled = _gotoEnabled;
                versionDetailsPanel.Visible = count == 1;

                // The label counts every item in the list, not only the selected ones.
                itemCountLabel.Text = string.Format(Resources.SR_PageItemsToReleaseUserControl_UpdateUI_Items, assetsListView.Items.Count);
            }
        }

        public override void InitiallyFillLists()
        {
            base.InitiallyFillLists();
            // One type per column, in column order, so the fourth column (modified date) is
            // declared as a DateTime.
            this.assetsListView.ColumnTypes = new Type[]{typeof(string),typeof(string), typeof(string), typeof(DateTime)};
        }

        public void FillAsync()
        {
            // The list is cleared and the UI refreshed first, so the buttons and count match the
            // empty list before any asset is added.
            this.assetsListView.Items.Clear();
            this.PerformUpdateUI();

            // _assetType must already be set by Initialize; otherwise the field's default value is
            // passed.
            AssetsToReleaseUserControl.CoreDoFillAsync(_assetType, AddAssetToList, WorkflowState.Rejected);
        }

        /// <summary>
        /// The preview panel is hidden for file assets and shown for every other type.
        /// </summary>
        public void Initialize(AssetType myAssetType)
        {
            this._assetType = myAssetType;
            if (myAssetType == AssetType.Files)
            {
                this.previewContainerPanel.Visible = false;
            }
            else
            {
                this.previewContainerPanel.Visible = true;
            }
        }

        /// <summary>
        /// Constant zero, so AssetIDToGoto always returns 0.
        /// </summary>
        private const int _assetIDToGoto = 0;
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public int AssetIDToGoto
        {
            get { return _assetIDToGoto; }
        }

        /// <summary>
        /// Read only in DoUpdateUI, so a change shows on the next UI update.
        /// </summary>
        private bool _gotoEnabled = true;

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public bool GotoEnabled
        {
            get { return _gotoEnabled; }
            set { _gotoEnabled = value; }
        }

        private void AddAssetToList(WebAsset asset)
        {
            ListViewItem item = new ListViewItem();
            UpdateAssetInList(item, asset);
            assetsListView.Items.Add(item);
        }

        /// <summary>
        /// A new ListViewItem starts with one sub item, its own text, so the loop adds four and
        /// makes five slots. Indexes 0 to 3 are then safe to write, and reusing an item that
        /// already has five adds none.
        /// </summary>
        private void UpdateAssetInList(ListViewItem item, WebAsset asset)
        {
            while(item.SubItems.Count<5)
            {
                item.SubItems.Add(string.Empty);
            }
            item.SubItems[0].Text = asset.VisualPath;
            item.SubItems[1].Text = asset.GetUserReadableName(true);
            item.SubItems[2].Text = asset.VersionInfo.ModifiedUserNameIntelligent;
            item.SubItems[3].Text = ProducerStringHelper.FormatDateAndTime(asset.VersionInfo.ModifiedDate);
            // The Tag keeps the raw DateTime next to the formatted text shown in the column.
            item.SubItems[3].Tag = asset.VersionInfo.ModifiedDate;
            // Only Files and Images get an icon; the keys match the names given to imageList1's
            // images. Any other type leaves ImageKey unset.
            switch (_assetType)
            {
                case AssetType.Files:
                    item.ImageKey = "file";
                    break;
                case AssetType.Images:
                    item.ImageKey = "image";
                    break;
            }

            // The asset is stored in the item's Tag, where the details, preview, open and finish
            // code read it back.
            item.Tag = asset;
        }

        /// <summary>
        /// Copies the selected item's column texts into the read-only boxes and adds the comment
        /// from the asset's version info. With no selection, or several, the boxes keep their old
        /// text, but DoUpdateUI hides the panel in that case.
        /// </summary>
        private void UpdateDetailsPanel()
        {
            if (assetsListView.SelectedItems.Count == 1)
            {
                ListViewItem item = assetsListView.SelectedItems[0];
                WebAsset visioBean = item.Tag as WebAsset;

                this.detailsPathTextBox.Text = item.SubItems[0].Text;
                this.detailsNameTextBox.Text = item.SubItems[1].Text;
                this.detailsModifiedUserTextBox.Text = item.SubItems[2].Text;
                this.detailsModifiedDateTextBox.Text = item.SubItems[3].Text;
                this.detailsComments.Text = visioBean.VersionInfo.ModifiedComment;
            }
        }

        /// <summary>
        /// An image is shown only if the preview panel is visible, the preview toggle is on,
        /// exactly one item is selected, its Tag is a WebImageAsset and that asset's source file
        /// exists. Every other case hides the image.
        /// </summary>
        private void UpdatePreview()
        {
            if (this.previewContainerPanel.Visible
                && _isPreviewVisible)
            {
                bool loaded = false;

                if (assetsListView.SelectedItems.Count == 1)
                {
                    ListViewItem item = assetsListView.SelectedItems[0];
                    WebImageAsset webImageAsset = item.Tag as WebImageAsset;

                    if (webImageAsset != null)
                    {
                        FileInfo dir = webImageAsset.SourceFilePath;
                        if (dir.Exists)
                        {
                            // The previous error state is cleared before the new file is
                            // displayed.
                            this.previewControl.ResetError();
                            this.previewControl.DisplayFile(dir);
                            loaded = true;
                        }
                    }
                }

                if (!loaded)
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

        /// <summary>
        /// Starts true and is flipped by the preview check box handler.
        /// </summary>
        private bool _isPreviewVisible = true;
        public bool IsPreviewVisible
        {
            get
            {
                return _isPreviewVisible;
            }
            set
            {
                this._isPreviewVisible = value;
            }
        }

        private NorvoFen.RuntimeBusinessLogic.Webbing.Assets.AssetType _assetType;

        /// <summary>
        /// Skipped in the designer. The list is auto-sized to its content only if it has items, and
        /// the saved state is restored afterwards. FindForm must return the hosting form by this
        /// point, because FormClosing is subscribed on it.
        /// </summary>
        private void AssetsToRelease_Load(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                using (new WaitCursor(this))
                {
                    this.InitiallyFillLists();
                    this.FillItemToControls();

                    if (assetsListView.Items.Count > 0)
                    {
                        assetsListView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
                    }
                    PersistanceHelper.RestoreState(assetsListView);

                    this.FindForm().FormClosing += new FormClosingEventHandler(AssetsToRelease_FormClosing);

                    this.UpdatePreview();
                    this.PerformUpdateUI();
                }
            }
        }

        /// <summary>
        /// Counterpart of RestoreState in the Load handler.
        /// </summary>
        private void AssetsToRelease_FormClosing(object sender, FormClosingEventArgs e)
        {
            PersistanceHelper.SaveState(assetsListView);
        }

        private void assetsListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.UpdateDetailsPanel();
            this.UpdatePreview();
            this.PerformUpdateUI();
        }

        /// <summary>
        /// The UI is refreshed first so that buttonOpen.Enabled matches the current selection. A
        /// double click then acts exactly like clicking Open.
        /// </summary>
        private void assetsListView_DoubleClick(object sender, EventArgs e)
        {
            this.PerformUpdateUI();
            if (this.buttonOpen.Enabled)
            {
                this.buttonOpen.PerformClick();
            }
        }

        /// <summary>
        /// Reads the first selected item. Only assets backed by a physical file are opened, by
        /// shell-executing their source file path.
        /// </summary>
        private void buttonOpen_Click(object sender, EventArgs e)
        {
            ListViewItem item = assetsListView.SelectedItems[0];
            WebAssetWithPhysicalFile webAsset = item.Tag as WebAssetWithPhysicalFile;
            if (webAsset != null)
            {
                MainHost.Current.ShellExecute(webAsset.SourceFilePath.FullName, new OutputInformation());
            }
        }

        /// <summary>
        /// Opens the asset management dialog that matches the asset type, modally. Any other type
        /// does nothing.
        /// </summary>
        private void buttonGoto_Click(object sender, EventArgs e)
        {
            if (this._assetType == NorvoFen.RuntimeBusinessLogic.Webbing.Assets.AssetType.Images)
            {
                using (AssetManagementImagesFormNew form = new AssetManagementImagesFormNew())
                {
                    form.ShowDialog(this);
                }
            }
            else if (this._assetType == NorvoFen.RuntimeBusinessLogic.Webbing.Assets.AssetType.Files)
            {
                using (AssetManagementFilesForm form = new AssetManagementFilesForm())
                {
                    form.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// Gathers the selected assets and forwards them through the main form. Only when that
        /// returns OK are they removed from the list. EndUpdate sits in finally so the list is
        /// redrawn even if removal throws. The direct cast relies on every item's Tag having been
        /// set by UpdateAssetInList.
        /// </summary>
        private void buttonFinish_Click(object sender, EventArgs e)
        {
            using (new WaitCursor(this))
            {
                WebAssetCollection assets = new WebAssetCollection();
                foreach (ListViewItem item in this.assetsListView.SelectedItems)
                {
                    WebAsset asset = (WebAsset)item.Tag;
                    assets.Add(asset);
                }
                if (MainHost.Current.MainForm.ForwardAssets(assets) == DialogResult.OK)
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
                    this.PerformUpdateUI();
                }
            }
        }

        /// <summary>
        /// Flips the stored flag on each change of the check box instead of reading its Checked
        /// value, then redraws the preview.
        /// </summary>
        private void showPreviewCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.IsPreviewVisible = !this.IsPreviewVisible;
            this.UpdatePreview();
        }

        /// <summary>
        /// Disposes the designer's component container, which owns imageList1, before the base
        /// cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout from resources and wires up the event handlers: list selection and
        /// double click, the three buttons, the preview check box and Load. The image list keys
        /// "file" and "image" are the ones UpdateAssetInList assigns.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RejectedAssetsUserControl));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.groupBox1 = new DevExpress.XtraEditors.GroupControl();
            this.versionDetailsPanel = new DevExpress.XtraEditors.PanelControl();
            this.detailsComments = new DevExpress.XtraEditors.TextEdit();
            this.label5 = new DevExpress.XtraEditors.LabelControl();
            this.detailsModifiedUserTextBox = new DevExpress.XtraEditors.TextEdit();
            this.detailsModifiedDateTextBox = new DevExpress.XtraEditors.TextEdit();
            this.label4 = new DevExpress.XtraEditors.LabelControl();
            this.detailsNameTextBox = new DevExpress.XtraEditors.TextEdit();
            this.label3 = new DevExpress.XtraEditors.LabelControl();
            this.detailsPathTextBox = new DevExpress.XtraEditors.TextEdit();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this.itemCountLabel = new DevExpress.XtraEditors.LabelControl();
            this.assetsListView = new Zeta.EnterpriseLibrary.Windows.Controls.SortingListViewControl();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.buttonOpen = new DevExpress.XtraEditors.SimpleButton();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.buttonGoto = new DevExpress.XtraEditors.SimpleButton();
            this.buttonFinish = new DevExpress.XtraEditors.SimpleButton();
            this.previewContainerPanel = new DevExpress.XtraEditors.PanelControl();
            this.previewControl = new NorvoFen.RuntimeGui.MiscControls.ImagePreviewUserControl();
            this.showPreviewCheckBox = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.versionDetailsPanel)).BeginInit();
            this.versionDetailsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.detailsComments.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailsModifiedUserTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailsModifiedDateTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailsNameTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailsPathTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.previewContainerPanel)).BeginInit();
            this.previewContainerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.showPreviewCheckBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "file");
            this.imageList1.Images.SetKeyName(1, "image");
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.versionDetailsPanel);
            this.groupBox1.Name = "groupBox1";
            // 
            // versionDetailsPanel
            // 
            this.versionDetailsPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.versionDetailsPanel.Appearance.Options.UseBackColor = true;
            this.versionDetailsPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.versionDetailsPanel.Controls.Add(this.detailsComments);
            this.versionDetailsPanel.Controls.Add(this.label5);
            this.versionDetailsPanel.Controls.Add(this.detailsModifiedUserTextBox);
            this.versionDetailsPanel.Controls.Add(this.detailsModifiedDateTextBox);
            this.versionDetailsPanel.Controls.Add(this.label4);
            this.versionDetailsPanel.Controls.Add(this.detailsNameTextBox);
            this.versionDetailsPanel.Controls.Add(this.label3);
            this.versionDetailsPanel.Controls.Add(this.detailsPathTextBox);
            this.versionDetailsPanel.Controls.Add(this.label2);
            resources.ApplyResources(this.versionDetailsPanel, "versionDetailsPanel");
            this.versionDetailsPanel.Name = "versionDetailsPanel";
            // 
            // detailsComments
            // 
            resources.ApplyResources(this.detailsComments, "detailsComments");
            this.detailsComments.Name = "detailsComments";
            this.detailsComments.Properties.ReadOnly = true;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // detailsModifiedUserTextBox
            // 
            resources.ApplyResources(this.detailsModifiedUserTextBox, "detailsModifiedUserTextBox");
            this.detailsModifiedUserTextBox.Name = "detailsModifiedUserTextBox";
            this.detailsModifiedUserTextBox.Properties.ReadOnly = true;
            // 
            // detailsModifiedDateTextBox
            // 
            resources.ApplyResources(this.detailsModifiedDateTextBox, "detailsModifiedDateTextBox");
            this.detailsModifiedDateTextBox.Name = "detailsModifiedDateTextBox";
            this.detailsModifiedDateTextBox.Properties.ReadOnly = true;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // detailsNameTextBox
            // 
            resources.ApplyResources(this.detailsNameTextBox, "detailsNameTextBox");
            this.detailsNameTextBox.Name = "detailsNameTextBox";
            this.detailsNameTextBox.Properties.ReadOnly = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // detailsPathTextBox
            // 
            resources.ApplyResources(this.detailsPathTextBox, "detailsPathTextBox");
            this.detailsPathTextBox.Name = "detailsPathTextBox";
            this.detailsPathTextBox.Properties.ReadOnly = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // itemCountLabel
            // 
            resources.ApplyResources(this.itemCountLabel, "itemCountLabel");
            this.itemCountLabel.Appearance.ForeColor = System.Drawing.SystemColors.GrayText;
            this.itemCountLabel.Appearance.Options.UseForeColor = true;
            this.itemCountLabel.Name = "itemCountLabel";
            // 
            // assetsListView
            // 
            resources.ApplyResources(this.assetsListView, "assetsListView");
            this.assetsListView.AutoCheckSelected = true;
            this.assetsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader6,
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.assetsListView.ColumnTypes = null;
            this.assetsListView.FullRowSelect = true;
            this.assetsListView.HideSelection = false;
            this.assetsListView.Name = "assetsListView";
            this.assetsListView.ShowItemToolTips = true;
            this.assetsListView.SmallImageList = this.imageList1;
            this.assetsListView.UseCompatibleStateImageBehavior = false;
            this.assetsListView.UseTriStateCheckBoxes = false;
            this.assetsListView.View = System.Windows.Forms.View.Details;
            this.assetsListView.SelectedIndexChanged += new System.EventHandler(this.assetsListView_SelectedIndexChanged);
            this.assetsListView.DoubleClick += new System.EventHandler(this.assetsListView_DoubleClick);
            // 
            // columnHeader6
            // 
            resources.ApplyResources(this.columnHeader6, "columnHeader6");
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // columnHeader3
            // 
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            // 
            // buttonOpen
            // 
            resources.ApplyResources(this.buttonOpen, "buttonOpen");
            this.buttonOpen.Name = "buttonOpen";
            this.buttonOpen.Click += new System.EventHandler(this.buttonOpen_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // buttonGoto
            // 
            resources.ApplyResources(this.buttonGoto, "buttonGoto");
            this.buttonGoto.Name = "buttonGoto";
            this.buttonGoto.Click += new System.EventHandler(this.buttonGoto_Click);
            // 
            // buttonFinish
            // 
            resources.ApplyResources(this.buttonFinish, "buttonFinish");
            this.buttonFinish.Image = ((System.Drawing.Image)(resources.GetObject("buttonFinish.Image")));
            this.buttonFinish.Name = "buttonFinish";
            this.buttonFinish.Click += new System.EventHandler(this.buttonFinish_Click);
            // 
            // previewContainerPanel
            // 
            resources.ApplyResources(this.previewContainerPanel, "previewContainerPanel");
            this.previewContainerPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.previewContainerPanel.Appearance.Options.UseBackColor = true;
            this.previewContainerPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.previewContainerPanel.Controls.Add(this.previewControl);
            this.previewContainerPanel.Controls.Add(this.showPreviewCheckBox);
            this.previewContainerPanel.Name = "previewContainerPanel";
            // 
            // previewControl
            // 
            resources.ApplyResources(this.previewControl, "previewControl");
            this.previewControl.Image = null;
            this.previewControl.Name = "previewControl";
            // 
            // showPreviewCheckBox
            // 
            resources.ApplyResources(this.showPreviewCheckBox, "showPreviewCheckBox");
            this.showPreviewCheckBox.Name = "showPreviewCheckBox";
            this.showPreviewCheckBox.Properties.AutoWidth = true;
            this.showPreviewCheckBox.Properties.Caption = resources.GetString("showPreviewCheckBox.Properties.Caption");
            this.showPreviewCheckBox.TabStop = false;
            this.showPreviewCheckBox.CheckedChanged += new System.EventHandler(this.showPreviewCheckBox_CheckedChanged);
            // 
            // RejectedAssetsUserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.previewContainerPanel);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.itemCountLabel);
            this.Controls.Add(this.assetsListView);
            this.Controls.Add(this.buttonFinish);
            this.Controls.Add(this.buttonGoto);
            this.Controls.Add(this.buttonOpen);
            this.Controls.Add(this.label1);
            this.Name = "RejectedAssetsUserControl";
            resources.ApplyResources(this, "$this");
            this.Load += new System.EventHandler(this.AssetsToRelease_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.versionDetailsPanel)).EndInit();
            this.versionDetailsPanel.ResumeLayout(false);
            this.versionDetailsPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.detailsComments.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailsModifiedUserTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailsModifiedDateTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailsNameTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailsPathTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.previewContainerPanel)).EndInit();
            this.previewContainerPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.showPreviewCheckBox.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList imageList1;
        private DevExpress.XtraEditors.GroupControl groupBox1;
        private DevExpress.XtraEditors.PanelControl versionDetailsPanel;
        private DevExpress.XtraEditors.TextEdit detailsComments;
        private DevExpress.XtraEditors.LabelControl label5;
        private DevExpress.XtraEditors.TextEdit detailsModifiedUserTextBox;
        private DevExpress.XtraEditors.TextEdit detailsModifiedDateTextBox;
        private DevExpress.XtraEditors.LabelControl label4;
        private DevExpress.XtraEditors.TextEdit detailsNameTextBox;
        private DevExpress.XtraEditors.LabelControl label3;
        private DevExpress.XtraEditors.TextEdit detailsPathTextBox;
        private DevExpress.XtraEditors.LabelControl label2;
        private DevExpress.XtraEditors.LabelControl itemCountLabel;
        /// <summary>
        /// Each item's Tag holds its WebAsset, and its sub items hold path, name, modifying user
        /// and formatted date.
        /// </summary>
        private Zeta.EnterpriseLibrary.Windows.Controls.SortingListViewControl assetsListView;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private DevExpress.XtraEditors.SimpleButton buttonOpen;
        private DevExpress.XtraEditors.LabelControl label1;
        private DevExpress.XtraEditors.SimpleButton buttonGoto;
        private DevExpress.XtraEditors.SimpleButton buttonFinish;
        private DevExpress.XtraEditors.PanelControl previewContainerPanel;
        /// <summary>
        /// Driven only by UpdatePreview, through ResetError, DisplayFile and HideImage.
        /// </summary>
        private NorvoFen.RuntimeGui.MiscControls.ImagePreviewUserControl previewControl;
        private DevExpress.XtraEditors.CheckEdit showPreviewCheckBox;
    }
}
