/*
 * Shows the current web project's file asset categories as a tree in a modal dialog and lets the
 * user pick one. On load it restores the saved window state and fills the tree recursively from
 * the root categories, storing each WebAssetCategory in its node's Tag. It then runs the UI-update
 * cycle, which decides whether OK is enabled. Callers can preset the selection by object or by ID
 * even before the form loads, because the setter fills the tree on demand. They can also name one
 * category that must not be accepted.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using Zeta.EnterpriseLibrary.Windows.Persistance;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
using NorvoFen.RuntimeGui.BaseControls;
using NorvoFen.RuntimeGui.Code;
using NorvoFen.RuntimeGui.Code.UIUpdating;
using NorvoFen.RuntimeGui.Code.UIUpdating.Items;
using NorvoFen.RuntimeGui.ExtendedTree;

namespace NorvoFen.Main.UI.Assets.Files
{
    public class FileAssetCategorySelectFormNew : DevExpressXtraFormBase
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton buttonCancel;
        private DevExpress.XtraEditors.SimpleButton buttonOK;
        private ExtendedTreeListControl categoriesTreeView;
        private ImageList treeImageList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;

        public FileAssetCategorySelectFormNew()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The update is skipped while the host is exiting or when the controller declines it. OK
        /// is enabled only if a node is selected and its category ID differs from
        /// _unselectableCategoryID. The cast relies on every node's Tag holding a WebAssetCategory,
        /// which AddCategoryToTree always supplies.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (!MainHost.Current.IsExiting && UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);

                buttonOK.Enabled = (categoriesTreeView.SelectedNode != null) &&
                    !(((WebAssetCategory)categoriesTreeView.SelectedNode.Tag).ID == _unselectableCategoryID);
            }
        }

        protected override void InitiallyFillLists()
        {
            base.InitiallyFillLists();

            // Clearing first lets this run more than once without duplicating nodes.
            categoriesTreeView.Nodes.Clear();

            WebAssetCategoryCollection categories = MainHost.Current.WebProject.AssetManager.GetRootAssetCategories(AssetType.File);
            foreach (WebAssetCategory category in categories)
            {
                DoFillTree(category, null);
            }

            foreach (TreeListNode node in categoriesTreeView.Nodes)
            {
                node.Expanded = true;
            }
        }

        public WebAssetCategory SelectedAssetCategory
        {
            get
            {
                if (categoriesTreeView.SelectedNode == null)
                {
                    return null;
                }
                return categoriesTreeView.SelectedNode.Tag as WebAssetCategory;
            }
            set
            {
                // This setter can run before Load, so the tree is filled here to have nodes to
                // search.
                CheckEnsureFilled();
                bool found = false;
                // Nodes are matched by ID, not by reference, so a category fetched separately by
                // ID still finds its node. The traversal stops at the first match, and a null
                // value matches nothing.
                categoriesTreeView.Traverse(delegate (ExtendedTreeTraverseInfo traverseInfo)
                {
                    WebAssetCategory cat = (WebAssetCategory)traverseInfo.Node.Tag;
                    if (value != null && cat.ID == value.ID)
                    {
                        categoriesTreeView.SelectedNode = traverseInfo.Node;
                        found = true;
                        traverseInfo.TreeTraversalContinueType = ExtendedTreeTraversalContinueType.Stop;
                    }
                    else
                    {
                        traverseInfo.TreeTraversalContinueType =
                            ExtendedTreeTraversalContinueType.ContinueUntilLastNodeOfTree;
                    }
                });

                if (!found)
                {
                    categoriesTreeView.SelectedNode = null;
                }
            }
        }

        /// <summary>
        /// Returns 0 when nothing is selected or when EmptyHelper treats the selected category as
        /// empty.
        /// </summary>
        public int SelectedAssetCategoryID
        {
            get
            {
                WebAssetCategory cat = SelectedAssetCategory;
                if (!EmptyHelper.IsNullOrEmpty(cat))
                {
                    return cat.ID;
                }
                return 0;
            }
            set
            {
                // Zero or a negative ID clears the selection. Any other ID is looked up and handed
                // to SelectedAssetCategory, which also clears the selection if no node carries
                // that ID.
                if (value <= 0)
                {
                    SelectedAssetCategory = null;
                }
                else
                {
                    SelectedAssetCategory = MainHost.Current.WebProject.AssetManager.GetAssetCategoryByID(value);
                }
            }
        }

        public WebAssetCategory UnselectableCategory
        {
            get
            {
                return MainHost.Current.WebProject.AssetManager.GetAssetCategoryByID(_unselectableCategoryID);
            }
            set
            {
                // A null category is stored as ID 0.
                UnselectableCategoryID = value == null ? 0 : value.ID;
            }
        }

        public int UnselectableCategoryID
        {
            get
            {
                return _unselectableCategoryID;
            }
            set
            {
                _unselectableCategoryID = value;
            }
        }
        /// <summary>
        /// Starts at -1, so until a caller sets it, OK is blocked only for a category whose ID is
        /// -1.
        /// </summary>
        private int _unselectableCategoryID = -1;

        void CheckEnsureFilled()
        {
            // The tree counts as filled once it has any node. If the project has no root file
            // categories, every call fills it again.
            if (categoriesTreeView.Nodes.Count <= 0)
            {
                InitiallyFillLists();
            }
        }

        private void DoFillTree(WebAssetCategory category, TreeListNode parentNode)
        {
            TreeListNode node = AddCategoryToTree(category, parentNode);

            WebAssetCategoryCollection childCategories = category.ChildCategories;
            foreach (WebAssetCategory subCategory in childCategories)
            {
                DoFillTree(subCategory, node);
            }
        }

        private TreeListNode AddCategoryToTree(WebAssetCategory category, TreeListNode parentNode)
        {
            // A null parent marks a root category. It is labelled with the resource root text
            // instead of its own name and starts expanded.
            if (parentNode == null)
            {
                TreeListNode rootNode = categoriesTreeView.CreateNewNode(parentNode, Properties.Resources.Str_UIAssets_RootNodeText,
                    treeImageList.Images.IndexOfKey("category"),
                    category);
                rootNode.Expanded = true;
                return rootNode;
            }
            else
            {
                TreeListNode node = categoriesTreeView.CreateNewNode(parentNode, category.UINameIntelligent,
                    treeImageList.Images.IndexOfKey("category"),
                    category);

                // Expanding a root parent makes its direct children visible as soon as the tree is
                // shown.
                if (parentNode.ParentNode == null)
                {
                    parentNode.Expanded = true;
                }
                return node;
            }
        }

        private void FileFolderSelectForm_Load(object sender, EventArgs e)
        {
            // Filling comes before PerformUpdateUI, so the OK button state reflects the nodes and
            // any preset selection.
            PersistanceHelper.RestoreState(this);
            CenterToParent();
            CheckEnsureFilled();
            FillItemToControls();

            PerformUpdateUI();
        }

        private void FileFolderSelectForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            PersistanceHelper.SaveState(this);
        }

        /// <summary>
        /// Each selection change re-evaluates whether OK is enabled.
        /// </summary>
        private void categoriesTreeView_AfterSelect(object sender, EventArgs eventArgs)
        {
            PerformUpdateUI();
        }

        /// <summary>
        /// Root nodes refuse to collapse, so the first level of categories always stays visible.
        /// </summary>
        private void categoriesTreeView_BeforeCollapse(object sender, DevExpress.XtraTreeList.BeforeCollapseEventArgs e)
        {
            if (e.Node.ParentNode == null)
            {
                e.CanCollapse = false;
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
        /// Builds the panel, tree and buttons. The tree shows one column without headers, cannot be
        /// edited and draws the image keyed "category" that AddCategoryToTree looks up by name. OK
        /// and Cancel close the dialog through their DialogResult values and double as the Accept
        /// and Cancel buttons.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileAssetCategorySelectFormNew));
            panelControl1 = new DevExpress.XtraEditors.PanelControl();
            categoriesTreeView = new ExtendedTreeListControl();
            treeImageList = new ImageList(components);
            buttonCancel = new DevExpress.XtraEditors.SimpleButton();
            buttonOK = new DevExpress.XtraEditors.SimpleButton();
            treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            ((System.ComponentModel.ISupportInitialize)panelControl1).BeginInit();
            panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)categoriesTreeView).BeginInit();
            SuspendLayout();
            // 
            // panelControl1
            // 
            panelControl1.Appearance.BackColor = (Color)resources.GetObject("panelControl1.Appearance.BackColor");
            panelControl1.Appearance.Options.UseBackColor = true;
            panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl1.Controls.Add(categoriesTreeView);
            panelControl1.Controls.Add(buttonCancel);
            panelControl1.Controls.Add(buttonOK);
            resources.ApplyResources(panelControl1, "panelControl1");
            panelControl1.Name = "panelControl1";
            // 
            // categoriesTreeView
            // 
            resources.ApplyResources(categoriesTreeView, "categoriesTreeView");
            categoriesTreeView.AutoCheckChilds = false;
            categoriesTreeView.AutoCheckParents = false;
            categoriesTreeView.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { treeListColumn1 });
            categoriesTreeView.Name = "categoriesTreeView";
            categoriesTreeView.OptionsBehavior.AllowExpandOnDblClick = false;
            categoriesTreeView.OptionsBehavior.AllowIncrementalSearch = true;
            categoriesTreeView.OptionsBehavior.Editable = false;
            categoriesTreeView.OptionsBehavior.ImmediateEditor = false;
            categoriesTreeView.OptionsSelection.EnableAppearanceFocusedCell = false;
            categoriesTreeView.OptionsView.ShowColumns = false;
            categoriesTreeView.OptionsView.ShowFocusedFrame = false;
            categoriesTreeView.OptionsView.ShowHorzLines = false;
            categoriesTreeView.OptionsView.ShowIndentAsRowStyle = true;
            categoriesTreeView.OptionsView.ShowIndicator = false;
            categoriesTreeView.OptionsView.ShowRoot = false;
            categoriesTreeView.OptionsView.ShowVertLines = false;
            categoriesTreeView.SelectImageList = treeImageList;
            categoriesTreeView.AfterSelect += new EventHandler(categoriesTreeView_AfterSelect);
            categoriesTreeView.BeforeCollapse += new DevExpress.XtraTreeList.BeforeCollapseEventHandler(categoriesTreeView_BeforeCollapse);
            // 
            // treeImageList
            // 
            treeImageList.ImageStream = (ImageListStreamer)resources.GetObject("treeImageList.ImageStream");
            treeImageList.TransparentColor = Color.Transparent;
            treeImageList.Images.SetKeyName(0, "category");
            // 
            // buttonCancel
            // 
            resources.ApplyResources(buttonCancel, "buttonCancel");
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Name = "buttonCancel";
            // 
            // buttonOK
            // 
            resources.ApplyResources(buttonOK, "buttonOK");
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Name = "buttonOK";
            // 
            // treeListColumn1
            // 
            resources.ApplyResources(treeListColumn1, "treeListColumn1");
            treeListColumn1.FieldName = "treeListColumn1";
            treeListColumn1.Name = "treeListColumn1";
            // 
            // FileAssetCategorySelectFormNew
            // 
            AcceptButton = buttonOK;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = buttonCancel;
            Controls.Add(panelControl1);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FileAssetCategorySelectFormNew";
            ShowIcon = false;
            ShowInTaskbar = false;
            FormClosing += new FormClosingEventHandler(FileFolderSelectForm_FormClosing);
            Load += new EventHandler(FileFolderSelectForm_Load);
            ((System.ComponentModel.ISupportInitialize)panelControl1).EndInit();
            panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)categoriesTreeView).EndInit();
            ResumeLayout(false);
        }
    }
}
