/*
 * A modal dialog that shows the project's file asset categories as a tree and lets the user pick
 * one. The tree is filled from the asset manager either on Load or earlier, when a selection is
 * assigned before the form is shown. Each node's Tag holds its WebAssetCategory, and the selection
 * properties read and search those tags. Every selection change calls PerformUpdateUI, and
 * DoUpdateUI enables OK only for a selected node whose category ID differs from the unselectable
 * ID. Top-level nodes are expanded while filling and cannot be collapsed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Extended;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Normal;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using DevExpress.XtraTreeList.Nodes;
using ZetaLongPaths;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomPanel;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.Normal;
using NorvoFen.RuntimeBase.Model;

namespace NorvoFen.Main.Assets.Files.Other {
    public class FileAssetCategorySelectForm : DevExpressXtraFormBase {
        #region Fields

        private MyPanelControl panelControl1;
        private MySimpleButton buttonCancel;
        private MySimpleButton buttonOK;
        private MyTreeList categoriesTreeView;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private FormBottomPanel formBottomPanel1;
        private FormTopHorizontalLine formTopHorizontalLine;
        private DevExpress.Utils.SvgImageCollection svgImageCollection1;

        /// <summary>
        /// Starts at -1, so until it is set, OK is blocked only for a category whose ID is -1.
        /// Setting UnselectableCategory to null stores 0 instead.
        /// </summary>
        private int _unselectableCategoryID = -1;

        private System.ComponentModel.IContainer components = null;

        #endregion

        public FileAssetCategorySelectForm() {
            InitializeComponent();
        }

        #region Properties

        /// <summary>
        /// The getter yields null when no node is selected. The setter fills the tree first, so a
        /// value assigned before Load can still be found. It then walks the nodes and stops at the
        /// first one whose ID matches.
        /// </summary>
        public WebAssetCategory SelectedAssetCategory {
            get {
                return categoriesTreeView.SelectedNode?.Tag as WebAssetCategory;
            }
            set {
                CheckEnsureFilled();

                bool found = false;
                categoriesTreeView.Traverse(delegate(ExtendedTreeTraverseInfo traverseInfo) {
                    // The hard cast holds because AddCategoryToTree gives every node a
                    // WebAssetCategory as its Tag.
                    WebAssetCategory category = (WebAssetCategory)traverseInfo.Node.Tag;
                    if (value != null && category.ID == value.ID) {
                        categoriesTreeView.SelectedNode = traverseInfo.Node;
                        found = true;
                        traverseInfo.TreeTraversalContinueType = ExtendedTreeTraversalContinueType.StopCompleteTreeTraversal;
                    } else {
                        traverseInfo.TreeTraversalContinueType = ExtendedTreeTraversalContinueType.Continue;
                    }
                });

                // -- Fallback --
                if (!found) {
                    // A null value, or an ID that is not in the tree, clears the selection.
                    categoriesTreeView.SelectedNode = null;
                }
            }
        }
        /// <summary>
        /// The getter yields 0 when EmptyHelper judges the selection empty, and the selected ID
        /// otherwise.
        /// </summary>
        public int SelectedAssetCategoryID {
            get {
                WebAssetCategory selectedAssetCategory = this.SelectedAssetCategory;
                return EmptyHelper.IsNullOrEmpty(selectedAssetCategory) ? 0 : selectedAssetCategory.ID;
            }
            set {
                // Zero and negative IDs clear the selection. A positive ID is looked up and passed
                // to the setter above, which clears the selection when there is no match.
                if(!(value > 0)) {
                    this.SelectedAssetCategory = null;
                } else {
                    this.SelectedAssetCategory = MainHost.Instance.Project.AssetManager.GetAssetCategoryByID(value);
                }
            }
        }

        public WebAssetCategory UnselectableCategory {
            get {
                // The category is looked up again from the stored ID on every read.
                return MainHost.Instance.Project.AssetManager.GetAssetCategoryByID(this._unselectableCategoryID);
            }
            set {
                this.UnselectableCategoryID = value?.ID ?? 0;
            }
        }

        public int UnselectableCategoryID {
            get {
                return _unselectableCategoryID;
            }
            set {
                _unselectableCategoryID = value;
            }
        }

        #endregion

        #region Methods

        public override void DoUpdateUI(UpdateUIInformation information) {
            // Nothing is recalculated in the designer, during application exit, or when the
            // controller declines this update.
            if (DesignModeHelper.IsDesignMode || MainHost.Instance.IsExiting || !base.UuiController.ShouldProcess(information)) {
                return;
            }

            base.DoUpdateUI(information);

            // For example, with unselectable ID 5, selecting category 5 disables OK and selecting
            // category 7 enables it.
            this.buttonOK.Enabled = this.categoriesTreeView.SelectedNode != null && ((WebAssetCategory)this.categoriesTreeView.SelectedNode.Tag).ID != _unselectableCategoryID;
        }

        protected override void InitiallyFillLists() {
            base.InitiallyFillLists();

            // The tree is cleared first, so a repeated fill does not duplicate nodes.
            this.categoriesTreeView.Nodes.Clear();
            WebAssetCategoryCollection assetCategories = MainHost.Instance.Project.AssetManager.GetRootAssetCategories(AssetType.File);
            foreach (WebAssetCategory category in assetCategories) {
                DoFillTree(category, null);
            }

            foreach (TreeListNode node in this.categoriesTreeView.Nodes) {
                node.Expanded = true;
            }
        }

        private void CheckEnsureFilled() {
            // An empty tree is treated as "not yet filled". If there are no root categories, every
            // call tries to fill the tree again.
            if (!(this.categoriesTreeView.Nodes.Count > 0)) {
                InitiallyFillLists();
            }
        }

        /// <summary>
        /// The recursion is depth-first. Each parent node is created before its children, so they
        /// have a node to attach to.
        /// </summary>
        private void DoFillTree(WebAssetCategory category, TreeListNode parentNode) {
            TreeListNode theNode = AddCategoryToTree(category, parentNode);
            var childCategories = category.ChildCategories;
            foreach (WebAssetCategory childCategory in childCategories) {
                DoFillTree(childCategory, theNode);
            }
        }

        private TreeListNode AddCategoryToTree(WebAssetCategory category, TreeListNode parentNode) {
            if (parentNode == null) {
                // Every top-level category shows the same root caption resource rather than its
                // own name.
                TreeListNode node = categoriesTreeView.CreateNewNode(null, NorvoFen.Main.Properties.Resources.Str_UIAssets_RootNodeText, 0, category);
                node.Expanded = true;
                return node;
            } else {
                TreeListNode node = categoriesTreeView.CreateNewNode(parentNode, category.UINameIntelligent, 0, category);
                // Adding a second-level child expands its top-level parent.
                if (parentNode.ParentNode == null) {
                    parentNode.Expanded = true;
                }
                return node;
            }
        }
        #endregion

        #region UI-Events

        private void FileFolderSelectForm_Load(object sender, EventArgs e) {
            this.CenterToParent();
            // The order matters: fill first, then push the item into the controls, then update the
            // UI so OK reflects any preset selection.
            CheckEnsureFilled();
            FillItemToControls();
            PerformUpdateUI();
        }
        private void FileFolderSelectForm_FormClosing(object sender, FormClosingEventArgs e) {
        }

        private void categoriesTreeView_AfterSelect(object sender, EventArgs eventArgs) {
            PerformUpdateUI();
        }
        #endregion

        private void categoriesTreeView_BeforeCollapse(object sender, DevExpress.XtraTreeList.BeforeCollapseEventArgs e) {
            // Only top-level nodes are protected, which keeps the root level always open.
            if(e.Node.ParentNode == null) {
                e.CanCollapse = false;
            }
        }

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// OK and Cancel carry DialogResult values, and they are also the AcceptButton and
        /// CancelButton, so Enter and Escape close the dialog with those results.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileAssetCategorySelectForm));
            this.panelControl1 = new MyPanelControl();
            this.categoriesTreeView = new MyTreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.buttonCancel = new MySimpleButton();
            this.buttonOK = new MySimpleButton();
            this.formBottomPanel1 = new FormBottomPanel();
            this.formTopHorizontalLine = new FormTopHorizontalLine();
            this.svgImageCollection1 = new DevExpress.Utils.SvgImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.categoriesTreeView)).BeginInit();
            this.formBottomPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.categoriesTreeView);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 1);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Padding = new System.Windows.Forms.Padding(16);
            this.panelControl1.Size = new System.Drawing.Size(447, 355);
            this.panelControl1.TabIndex = 0;
            // 
            // categoriesTreeView
            // 
            this.categoriesTreeView.AutoCheckChilds = false;
            this.categoriesTreeView.AutoCheckParents = false;
            this.categoriesTreeView.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1});
            this.categoriesTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.categoriesTreeView.EnableNavigationList = false;
            this.categoriesTreeView.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.categoriesTreeView.LeftPadding = 0;
            this.categoriesTreeView.Location = new System.Drawing.Point(16, 16);
            this.categoriesTreeView.Name = "categoriesTreeView";
            this.categoriesTreeView.NoItemsMessage = "Keine Elemente";
            this.categoriesTreeView.OptionsBehavior.AllowExpandOnDblClick = false;
            this.categoriesTreeView.OptionsBehavior.Editable = false;
            this.categoriesTreeView.OptionsBehavior.EditorShowMode = DevExpress.XtraTreeList.TreeListEditorShowMode.MouseDownFocused;
            this.categoriesTreeView.OptionsFind.AllowIncrementalSearch = true;
            this.categoriesTreeView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.categoriesTreeView.OptionsView.AllowGlyphSkinning = true;
            this.categoriesTreeView.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.categoriesTreeView.OptionsView.ShowColumns = false;
            this.categoriesTreeView.OptionsView.ShowHorzLines = false;
            this.categoriesTreeView.OptionsView.ShowIndentAsRowStyle = true;
            this.categoriesTreeView.OptionsView.ShowIndicator = false;
            this.categoriesTreeView.OptionsView.ShowRoot = false;
            this.categoriesTreeView.OptionsView.ShowVertLines = false;
            this.categoriesTreeView.SelectImageList = this.svgImageCollection1;
            this.categoriesTreeView.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowForFocusedRow;
            this.categoriesTreeView.ShowNoItemsMessage = false;
            this.categoriesTreeView.Size = new System.Drawing.Size(415, 323);
            this.categoriesTreeView.TabIndex = 0;
            this.categoriesTreeView.AfterSelect += new System.EventHandler(this.categoriesTreeView_AfterSelect);
            this.categoriesTreeView.BeforeCollapse += new DevExpress.XtraTreeList.BeforeCollapseEventHandler(this.categoriesTreeView_BeforeCollapse);
            // 
            // treeListColumn1
            // 
            this.treeListColumn1.Caption = "treeListColumn1";
            this.treeListColumn1.FieldName = "treeListColumn1";
            this.treeListColumn1.MinWidth = 33;
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.Visible = true;
            this.treeListColumn1.VisibleIndex = 0;
            this.treeListColumn1.Width = 92;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.buttonCancel.Appearance.Options.UseFont = true;
            this.buttonCancel.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
            this.buttonCancel.AppearanceDisabled.Options.UseForeColor = true;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonCancel.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonCancel.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonCancel.Location = new System.Drawing.Point(333, 9);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(93, 26);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "ABBRECHEN";
            this.buttonCancel.WantDrawFocusRectangle = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.buttonOK.Appearance.Options.UseFont = true;
            this.buttonOK.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(185, 185, 185);
            this.buttonOK.AppearanceDisabled.Options.UseForeColor = true;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.buttonOK.InternalCaptionOffset = new System.Drawing.Point(0, 0);
            this.buttonOK.InternalImageOffset = new System.Drawing.Point(0, 0);
            this.buttonOK.Location = new System.Drawing.Point(234, 9);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(93, 26);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.WantDrawFocusRectangle = true;
            // 
            // formBottomPanel1
            // 
            this.formBottomPanel1.Controls.Add(this.buttonCancel);
            this.formBottomPanel1.Controls.Add(this.buttonOK);
            this.formBottomPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.formBottomPanel1.Font = new System.Drawing.Font("Segoe UI", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.formBottomPanel1.Location = new System.Drawing.Point(0, 356);
            this.formBottomPanel1.Name = "formBottomPanel1";
            this.formBottomPanel1.Size = new System.Drawing.Size(447, 44);
            this.formBottomPanel1.TabIndex = 9;
            // 
            // formTopHorizontalLine
            // 
            this.formTopHorizontalLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.formTopHorizontalLine.Font = new System.Drawing.Font("Segoe UI Semibold", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.formTopHorizontalLine.Location = new System.Drawing.Point(0, 0);
            this.formTopHorizontalLine.Name = "formTopHorizontalLine";
            this.formTopHorizontalLine.Size = new System.Drawing.Size(447, 1);
            this.formTopHorizontalLine.TabIndex = 10;
            // 
            // svgImageCollection1
            // 
            this.svgImageCollection1.Add("category", ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageCollection1.category"))));
            // 
            // FileAssetCategorySelectForm
            // 
            this.AcceptButton = this.buttonOK;
            this.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(54, 59, 67);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(447, 400);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.formBottomPanel1);
            this.Controls.Add(this.formTopHorizontalLine);
            this.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(453, 428);
            this.Name = "FileAssetCategorySelectForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Ordner auswählen";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FileFolderSelectForm_FormClosing);
            this.Load += new System.EventHandler(this.FileFolderSelectForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.categoriesTreeView)).EndInit();
            this.formBottomPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }

    #region --|| Hilfsklassen ||---

    internal sealed class ImportFilesParameters {
        public string AllowedFileTypes { get; set; }
    }
    #endregion
}
