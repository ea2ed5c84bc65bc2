/*
 * Shows the project's file asset categories as a tree and lets the user create, rename and delete
 * categories and paste files into the selected one. The tree is built from the asset manager's
 * root categories, and each node's Tag holds its WebAssetCategory. The selection properties
 * rebuild the tree on demand when it has no nodes. After each selection change or edit, a UI
 * update recomputes which of the New, Rename and Delete bar buttons are enabled, and those buttons
 * back both the popup menu and the public Perform methods. Pastes and selection changes are
 * reported through events so the host can reload or select entries in its file list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using ZetaLongPaths;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomBar;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Extended;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.ExtendedControls.Core.Specialized.MainForm.CustomTree;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using NorvoFen.Main.App;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Assets.Files.Other;
using NorvoFen.Main.Clipboard;
using NorvoFen.Main.Clipboard.Models;
using NorvoFen.Main.Main.LeftPageSection;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Files;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Webbing.Recycler.Controllers;
using NorvoFen.RuntimeBusinessLogic.Webbing.Recycler.Controllers.Deserializing;
using NorvoFen.RuntimeGui.MiscTools;
using EltaTor.WinForms.Common;
using DevExpress.Utils;

namespace NorvoFen.Main.Assets.Files.Main {
	/// <summary>
	/// Single-column tree of categories whose node text is the category's display name, with the
	/// category object kept in Tag. Every cast of Tag in this class relies on that.
	/// </summary>
	public class FileAssetCategoriesControl : DevExpressXtraUserControlBase {
		/// <summary>
		/// Set while initialize runs. It makes a nested initialize call, reached through the
		/// SelectedAssetCategory getter, return without building the tree a second time.
		/// </summary>
		private bool _isInsideInitialize;
		private MainPageTreeEnabler _treeEnabler;
		private MyMainFormTreeList categoriesTreeView;
		private TreeListColumn treeListColumn1;
		private MyBarManager barManager;
		private BarDockControl barDockControlTop;
		private BarDockControl barDockControlBottom;
		private BarDockControl barDockControlLeft;
		private BarDockControl barDockControlRight;
		private BarButtonItem buttonNew;
		private BarButtonItem buttonRename;
		private BarButtonItem buttonDelete;
		private MyPopupMenu popupMenu;
		private SvgImageCollection treeImageList;
		/// <summary>
		/// Backing value for CanShowContextMenu. It starts as true so the hover menu and popup are
		/// allowed by default.
		/// </summary>
		private bool _canShowContextMenu = true;
		private IContainer components = null;

		/// <summary>
		/// Outside design mode, wires the popup close helper and the tree enabler. In the designer
		/// neither is created, so _treeEnabler stays null there.
		/// </summary>
		public FileAssetCategoriesControl() {
			InitializeComponent();
			if(!DesignModeHelper.IsDesignMode) {
				new PopupMenuCloseHelper(popupMenu);
				setEnableMainPageTree();
			}
		}

		/// <summary>
		/// Hooks the enabler's events before attaching it to the tree, so requests raised on attach
		/// are not missed. It also lets the tree hand out data records by node.
		/// </summary>
		private void setEnableMainPageTree() {
			_treeEnabler = new MainPageTreeEnabler();
			_treeEnabler.NeedShowContextMenu += pageTreeEnabler_NeedShowContextMenu;
			_treeEnabler.WantShowHoverIcon += pageTreeEnabler_WantShowHoverIcon;
			_treeEnabler.Attach(categoriesTreeView, true);
			categoriesTreeView.AllowGetDataRecordByNode = true;
		}

		/// <summary>
		/// Opens the popup at the screen point the enabler supplies. It does nothing when either
		/// the menu or the event data is missing.
		/// </summary>
		private void pageTreeEnabler_NeedShowContextMenu(object sender, MainPageTreeEnablerNeedShowContextMenuEventArgs e) {
			if(popupMenu != null && e != null) {
				popupMenu.ShowPopup(e.ContextMenuScreenLocation);
			}
		}

		/// <summary>
		/// Asks for the hover icon on every node, without checking the node.
		/// </summary>
		private void pageTreeEnabler_WantShowHoverIcon(object sender, MainPageTreeEnablerWantShowHoverIconEventArgs e) {
			e.Show = true;
		}

		#region Properties

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool CanShowContextMenu {
			get { return _canShowContextMenu; }

			// Forwards the flag to the enabler's hover menu only when the enabler exists, so in
			// design mode only the field changes.
			set {
				_canShowContextMenu = value;
				if(_treeEnabler != null)
					_treeEnabler.AllowHoverMenu = value;
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public WebAssetCategory SelectedAssetCategory {
			// Returns the category in the selected node's Tag, or null when nothing is selected.
			// It first calls checkInitialize, so reading this on an empty tree builds it.
			get {

				if(DesignModeHelper.IsDesignMode) {
					return null;
				}

				checkInitialize();
				return (WebAssetCategory)categoriesTreeView.SelectedNode?.Tag;
			}

			// Selects the node whose category ID matches the given category, comparing by ID
			// rather than by reference. Null, or an ID not in the tree, falls back to the first
			// root node, or to no selection if the tree is empty.
			private set {
				if(DesignModeHelper.IsDesignMode) {
					return;
				}

				checkInitialize();
				if(value == null) {
					categoriesTreeView.SelectedNode = categoriesTreeView.Nodes.Count > 0
						? categoriesTreeView.Nodes[0]
						: null;
					return;
				}

				bool found = false;
				// Walks the tree and stops at the first ID match. For example, with value.ID 7 and
				// no node carrying ID 7, found stays false and the first root is selected.
				categoriesTreeView.Traverse(
					traverseInfo => {
						WebAssetCategory category = (WebAssetCategory)traverseInfo.Node.Tag;
						if(category.ID == value.ID) {
							categoriesTreeView.SelectedNode = traverseInfo.Node;
							found = true;
							traverseInfo.TreeTraversalContinueType = ExtendedTreeTraversalContinueType.Stop;
						} else {
							traverseInfo.TreeTraversalContinueType = ExtendedTreeTraversalContinueType.Continue;
						}
					});

				if(!found) {
					categoriesTreeView.SelectedNode = categoriesTreeView.Nodes.Count > 0
						? categoriesTreeView.Nodes[0]
						: null;
				}
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int SelectedAssetCategoryID {
			// Returns 0 when no category is selected, otherwise the selected category's ID.
			get {
				checkInitialize();

				WebAssetCategory category = SelectedAssetCategory;
				return EmptyHelper.IsNullOrEmpty(category)
					? 0
					: category.ID;
			}

			// Any value of 0 or below selects the first root node. A positive value is looked up
			// in the asset manager and then matched by ID in the tree.
			set {
				checkInitialize();
				SelectedAssetCategory = value <= 0
					? null
					: MainHost.Instance.Project.AssetManager.GetAssetCategoryByID(value);
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool CanRename {
			// Asks for a UI update before reading the button, so the answer follows the current
			// selection rather than a stale Enabled flag. CanNew and CanDelete work the same way.
			get {
				PerformUpdateUI(null);
				return buttonRename.Enabled;
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool CanNew {
			get {
				PerformUpdateUI(null);
				return buttonNew.Enabled;
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool CanDelete {
			get {
				PerformUpdateUI(null);
				return buttonDelete.Enabled;
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool CanPasteFromClipboard {
			// True for an operating-system file drop list or for file assets placed on the
			// producer clipboard. These are the two sources PerformPasteFromClipboard handles.
			get { return System.Windows.Forms.Clipboard.ContainsFileDropList() || ProducerClipboard.IsFileAssetOnClipboard; }
		}

		/// <summary>
		/// Collects the display names under the selected node, where a new category is added, or
		/// the root names if nothing is selected. A name equal to ignore is left out. For example,
		/// children "A" and "B" with ignore "A" give ["B"], and a null ignore gives ["A","B"].
		/// </summary>
		private string[] getForbiddenNames(string ignore) {
			TreeListNodes nodesToLook = categoriesTreeView.SelectedNode == null
				? categoriesTreeView.Nodes
				: categoriesTreeView.SelectedNode.Nodes;
			return nodesToLook
				.Where(item => (string.IsNullOrEmpty(ignore)) || item[0].ToString() != ignore)
				.Select(item => item[0].ToString())
				.ToArray();
		}

		#endregion

		#region UI-Update

		/// <summary>
		/// Skips work in the designer, during application exit and when the update controller
		/// declines this request. Otherwise the base update runs first.
		/// </summary>
		public override void DoUpdateUI(UpdateUIInformation information) {
			if(DesignModeHelper.IsDesignMode)
				return;

			if(MainHost.Instance.IsExiting)
				return;

			if(!UuiController.ShouldProcess(information))
				return;

			base.DoUpdateUI(information);

			TreeListNode node = categoriesTreeView.SelectedNode;
			// With no selection, all three actions are disabled.
			if(node == null) {
				buttonRename.Enabled = false;
				buttonDelete.Enabled = false;
				buttonNew.Enabled = false;
				return;
			}

			// Roots and categories that have subcategories cannot be renamed or deleted, while New
			// stays enabled for any selected node. For example, a leaf under a root enables all
			// three buttons, and a root with one child enables only New.
			bool isSomeRoot = node.ParentNode == null;
			bool hasSubDirs = node.Nodes.Count > 0;
			buttonRename.Enabled = !isSomeRoot && !hasSubDirs;
			buttonDelete.Enabled = !isSomeRoot && !hasSubDirs;
			buttonNew.Enabled = true;
		}

		#endregion

		#region AssetCategoriesControl-Methodes

		/// <summary>
		/// These Perform methods route through the bar buttons, so callers run the same click
		/// handlers as the popup menu.
		/// </summary>
		public void PerformRename() {
			buttonRename.PerformClick();
		}

		public void PerformNew() {
			buttonNew.PerformClick();
		}

		public void PerformDelete() {
			buttonDelete.PerformClick();
		}

		/// <summary>
		/// A file drop list takes precedence over the producer clipboard when both are present.
		/// </summary>
		public void PerformPasteFromClipboard() {
			WebProject project = MainHost.Instance.Project;
			if(System.Windows.Forms.Clipboard.ContainsFileDropList()) {
				StringCollection importFiles = System.Windows.Forms.Clipboard.GetFileDropList();
				if(importFiles.Count > 0) {
					using(new WaitCursor(this)) {
						WebFileAsset newFileAsset = null;
						// Imports each file into the selected category. Only the asset from the
						// last file is kept for selection after the list is reloaded.
						foreach(string file in importFiles) {
							newFileAsset = AssetManagementFilesUIHelper.ImportOneFile(new ZlpFileInfo(file), SelectedAssetCategory);
						}

						notifyNeedReloadFilesList();
						if(newFileAsset != null)
							notifySelectFileInList(newFileAsset.ID);
					}
				}
			} else if(ProducerClipboard.IsFileAssetOnClipboard) {
				// Restores the asset from the recycler folder named by the clipboard data into the
				// selected category. It then clears the system clipboard and deletes the recycler
				// item, so the same data cannot be pasted twice.
				using(new WaitCursor(this)) {
					ModelProducerFileAssetsClipboard data = ProducerClipboard.GetFileAssetsFromClipboard();

					RecyclerItemDeserializationController ric = new RecyclerItemDeserializationController(project);
					var deletedItem = new RecyclerController(project).GetDeletedItem(new ZlpDirectoryInfo(data.RecyclerFolderPath));
					WebFileAsset fileAsset = ric.ImportFileAsset(deletedItem, SelectedAssetCategory);

					System.Windows.Forms.Clipboard.Clear();
					new RecyclerController(project).DeleteDeletedItem(deletedItem);

					notifyNeedReloadFilesList();
					notifySelectFileInList(fileAsset.ID);
				}
			}
		}

		#endregion

		#region NeedSelectFileInList

		/// <summary>
		/// Raised with the ID of a newly pasted asset so the host can select it in its file list.
		/// </summary>
		public event EventHandler<NeedSelectFileInListEventArgs> NeedSelectFileInList;

		private void notifySelectFileInList(int fileAssetID) {
			// The delegate is copied to a local so the null check and the call use the same
			// handler list. notifyNeedReloadFilesList does the same.
			EventHandler<NeedSelectFileInListEventArgs> handler = NeedSelectFileInList;
			if(handler == null)
				return;
			handler(this, new NeedSelectFileInListEventArgs(fileAssetID));
		}

		#endregion

		#region InitiallyFillLists

		/// <summary>
		/// Clears the tree and rebuilds it from the root file categories through addCategoryToTree.
		/// Every root is then expanded.
		/// </summary>
		public override void InitiallyFillLists() {
			base.InitiallyFillLists();

			categoriesTreeView.Nodes.Clear();

			WebAssetCategoryCollection categories = MainHost.Instance.Project.AssetManager.GetRootAssetCategories(AssetType.File);
			foreach(WebAssetCategory category in categories) {
				doFillTree(category, null);
			}

			foreach(TreeListNode node in categoriesTreeView.Nodes) {
				node.Expanded = true;
			}
		}

		/// <summary>
		/// Depth-first: the parent node is created before its children are added beneath it.
		/// </summary>
		private void doFillTree(WebAssetCategory category, TreeListNode parentNode) {
			TreeListNode newParentNode = addCategoryToTree(category, parentNode);

			IEnumerable<WebAssetCategory> childs = category.ChildCategories;
			foreach(WebAssetCategory child in childs) {
				doFillTree(child, newParentNode);
			}
		}

		/// <summary>
		/// A root node always shows the fixed root resource text instead of the category name. A
		/// child shows its category's display name, and adding a child under a root expands that
		/// root.
		/// </summary>
		private TreeListNode addCategoryToTree(WebAssetCategory category, TreeListNode parentNode) {
			if(parentNode == null) {
				TreeListNode tln = categoriesTreeView.CreateNewNode(null, Resources.Str_UIAssets_RootNodeText, categoryImageIndex, category);
				tln.Expanded = true;
				return tln;
			}

			TreeListNode newNode = categoriesTreeView.CreateNewNode(parentNode, category.UINameIntelligent, categoryImageIndex, category);
			if(parentNode.ParentNode == null)
				parentNode.Expanded = true;
			return newNode;
		}

		/// <summary>
		/// Refreshes text, icon and Tag of an existing node in place after an edit, keeping its
		/// position and children.
		/// </summary>
		private void updateCategoryInTree(WebAssetCategory category, TreeListNode node) {
			node[0] = category.UINameIntelligent;
			node.ImageIndex = categoryImageIndex;
			node.Tag = category;
		}

		#endregion

		#region NeedReloadFilesList

		/// <summary>
		/// Raised from both the tree's SelectionChanged and FocusedNodeChanged handlers.
		/// </summary>
		public event EventHandler SelectedAssetCategoryChanged;

		public event EventHandler NeedReloadFilesList;

		private void notifyNeedReloadFilesList() {
			EventHandler handler = NeedReloadFilesList;
			if(handler == null)
				return;
			handler(this, EventArgs.Empty);
		}

		#endregion

		#region UI-Event-Delegates

		private void categoriesTreeView_AfterSelect(object sender, EventArgs eventArgs) {
			var handler = SelectedAssetCategoryChanged;
			if(handler != null)
				handler(this, EventArgs.Empty);

			PerformUpdateUI(null);
		}

		/// <summary>
		/// Counts only the direct children of the first root node. It returns 0 for an empty tree.
		/// </summary>
		public int CountRootChilds() {
			return categoriesTreeView.Nodes.Count <= 0
				? 0
				: categoriesTreeView.Nodes[0].Nodes.Count;
		}

		/// <summary>
		/// Clears the tree before calling initialize, because initialize adds nodes without
		/// removing any.
		/// </summary>
		public void Refill() {
			categoriesTreeView.Nodes.Clear();
			initialize();
		}

		/// <summary>
		/// Builds the tree only when it has no nodes, so repeated property reads do not duplicate
		/// it.
		/// </summary>
		private void checkInitialize() {
			if(categoriesTreeView.Nodes.Count <= 0) {
				initialize();
			}
		}

		private void initialize() {
			if(DesignModeHelper.IsDesignMode)
				return;

			if(_isInsideInitialize)
				return;

			_isInsideInitialize = true;
			try {
				// Captures the current selection before building, then restores it by ID
				// afterwards. When no match exists the setter selects the first root.
				WebAssetCategory selectedAssetCategory = SelectedAssetCategory;
				WebAssetCategoryCollection categories = MainHost.Instance.Project.AssetManager.GetRootAssetCategories(AssetType.File);
				foreach(WebAssetCategory rootCategory in categories) {
					TreeListNode rootNode = categoriesTreeView.CreateNewNode(
						null,
						Resources.Str_UIAssets_RootNodeText,
						categoryImageIndex,
						rootCategory);

					// Unlike InitiallyFillLists, this path adds children through
					// doAddRelativeFolders and expands each whole root subtree.
					doAddRelativeFolders(rootCategory, rootNode);
					rootNode.ExpandAll();
				}

				SelectedAssetCategory = selectedAssetCategory;
			} finally {
				_isInsideInitialize = false;
			}
		}

		/// <summary>
		/// Looked up by the "category" key on every access. It must match the key added to
		/// treeImageList in InitializeComponent.
		/// </summary>
		private int categoryImageIndex { get { return TreeImageResourceHelper.IndexOfKey(treeImageList, "category"); } }

		private void doAddRelativeFolders(WebAssetCategory parentCategory, TreeListNode parentNode) {
			IEnumerable<WebAssetCategory> childCategories = parentCategory.ChildCategories;
			foreach(WebAssetCategory childCategory in childCategories) {
				TreeListNode childNode = categoriesTreeView.CreateNewNode(
					parentNode,
					childCategory.UINameIntelligent,
					categoryImageIndex,
					childCategory);
				doAddRelativeFolders(childCategory, childNode);
			}
		}

		#endregion

		#region UI-Event-Delegates

		/// <summary>
		/// Refuses deletion while the category's folder on disk still holds subfolders or files,
		/// with one message for each case. The check runs only when that folder exists.
		/// </summary>
		private void buttonDelete_Click(object sender, ItemClickEventArgs e) {
			TreeListNode node = categoriesTreeView.SelectedNode;
			WebAssetCategory category = (WebAssetCategory)node.Tag;

			if(category.SourceFolderAbsolute.Exists) {
				if(category.SourceFolderAbsolute.GetDirectories().Length != 0
					|| category.SourceFolderAbsolute.GetFiles().Length != 0) {
					bool hasDirs = category.SourceFolderAbsolute.GetDirectories().Length != 0;
					bool hasFiles = category.SourceFolderAbsolute.GetFiles().Length != 0;
					if(hasDirs) {
						if(hasFiles) {
							throw new MessageBoxException("Bitte löschen Sie zuerst alle Dateien und enthaltenen Ordner in diesem Ordner.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}

						throw new MessageBoxException("Bitte löschen Sie zuerst alle enthaltenen Ordner in diesem Ordner.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}

					throw new MessageBoxException("Bitte löschen Sie zuerst alle Dateien in diesem Ordner.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}

			// A node with child nodes is also refused, even when its folder is empty or missing.
			if(node.Nodes.Count > 0) {
				throw new ZpMainException(Resources.NoNodeSelectedToDelete);
			}
			// Asks for confirmation with No as the default button. Only Yes deletes the category,
			// removes its node and refreshes the buttons.
			if(MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation {
				Owner = this,
				Text = Resources.Str_UIAssets_DoYouReallyWantToDeleteThisFolder,
				Caption = RuntimeBaseConfiguration.ApplicationTitle,
				Buttons = MessageBoxButtons.YesNo,
				Icon = MessageBoxIcon.Question,
				DefaultButton = MessageBoxDefaultButton.Button2,
			}
				.SetButtonText(DialogResult.Yes, Resources.SR_ButtonDeleteFolder)
				.SetButtonText(DialogResult.No, Resources.SR_Cancel)
			) == DialogResult.Yes) {
				category.Delete();
				node.RemoveNode();
				PerformUpdateUI(null);
			}
		}

		private void buttonNew_Click(object sender, ItemClickEventArgs e) {
			// The new category is typed as a File asset. Its parent is assigned only after the
			// dialog is confirmed.
			WebAssetCategory newCategory = new WebAssetCategory(MainHost.Instance.Project) {
				Type = AssetType.File
			};

			// Names already used under the selected node, which becomes the parent, are passed to
			// the dialog as forbidden.
			string[] forbiddenNames = getForbiddenNames(null);

			using(EditNameForm dlg = new EditNameForm()) {
				dlg.Initialize(true, newCategory, forbiddenNames, null);
				if(dlg.ShowDialog(this) == DialogResult.OK) {
					WebAssetCategory parentWebCategory = (WebAssetCategory)categoriesTreeView.SelectedNode.Tag;
					newCategory.Parent = parentWebCategory;
					newCategory.Store();
					// The created node is added under the selected node and then becomes the
					// selection, which raises the selection events.
					categoriesTreeView.SelectedNode = addCategoryToTree(newCategory, categoriesTreeView.SelectedNode);
					PerformUpdateUI(null);
				}
			}
		}

		/// <summary>
		/// Double-click renames only when the context menu is allowed and the refreshed state
		/// enables Rename. Expand on double-click is turned off in InitializeComponent.
		/// </summary>
		private void categoriesTreeView_DoubleClick(object sender, EventArgs e) {
			PerformUpdateUI(null);
			if(CanShowContextMenu && buttonRename.Enabled)
				buttonRename.PerformClick();
		}

		/// <summary>
		/// Root nodes can never be collapsed.
		/// </summary>
		private void categoriesTreeView_BeforeCollapse(object sender, BeforeCollapseEventArgs e) {
			if(e.Node.ParentNode == null)
				e.CanCollapse = false;
		}

		/// <summary>
		/// Right-click reacts only with no modifier keys and while the tree is in its regular
		/// state. It selects the node under the cursor for the listed hit types. The menu opens
		/// even when no node was hit.
		/// </summary>
		private void CorePageTreeControlNew_MouseUp(object sender, MouseEventArgs e) {
			TreeList treeList = (TreeList)sender;

			if(e.Button == MouseButtons.Right && Control.ModifierKeys == Keys.None && treeList.State == TreeListState.Regular) {
				Point p = treeList.PointToClient(Control.MousePosition);
				TreeListHitInfo info = treeList.CalcHitInfo(p);
				if(info.HitInfoType == HitInfoType.Cell ||
				   info.HitInfoType == HitInfoType.Indent ||
				   info.HitInfoType == HitInfoType.Button ||
				   info.HitInfoType == HitInfoType.Empty ||
				   info.HitInfoType == HitInfoType.PreviewButton) {
					if(info.Node != null) {
						categoriesTreeView.SelectedNode = info.Node;
					}
				}
				popupMenu.ShowPopup(Control.MousePosition);
			}
		}

		private void buttonRename_Click(object sender, ItemClickEventArgs e) {
			TreeListNode node = categoriesTreeView.SelectedNode;
			WebAssetCategory selectedCategory = (WebAssetCategory)node.Tag;
			// The dialog edits a clone. The original is overwritten through CopyFrom and stored
			// only on OK, so Cancel leaves it unchanged.
			WebAssetCategory changedCategory = selectedCategory.Clone(StoreInformation.All);
			// Names are taken from the siblings of the renamed node, leaving out the node itself.
			TreeListNodes siblingNodes = node.ParentNode == null
				? categoriesTreeView.Nodes
				: node.ParentNode.Nodes;
			string[] forbiddenNames = siblingNodes
				.Where(item => item != node)
				.Select(item => item[0].ToString())
				.ToArray();

			using(EditNameForm dlg = new EditNameForm()) {
				// The root display text is passed only for root nodes, and null for all others.
				dlg.Initialize(false, changedCategory, forbiddenNames, node.ParentNode == null ? Resources.Str_UIAssets_RootNodeText : null);
				if(dlg.ShowDialog(this) == DialogResult.OK) {
					selectedCategory.CopyFrom(changedCategory);
					selectedCategory.Store();
					updateCategoryInTree(selectedCategory, node);
					PerformUpdateUI(null);
				}
			}
		}

		/// <summary>
		/// Cancels the popup when context menus are disallowed. Otherwise it refreshes the button
		/// states the menu shows.
		/// </summary>
		private void popupMenu_BeforePopup(object sender, CancelEventArgs e) {
			if(CanShowContextMenu) {
				PerformUpdateUI(null);
			} else {
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Same as categoriesTreeView_AfterSelect, but for focus changes.
		/// </summary>
		private void categoriesTreeView_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e) {
			var handler = SelectedAssetCategoryChanged;
			if(handler != null)
				handler(this, EventArgs.Empty);

			PerformUpdateUI(null);
		}

		#endregion

		/// <summary>
		/// Disposes the components container that owns the tree, image list, bar manager and popup
		/// menu.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if(disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the tree, its single column, the image list with the "category" icon and the
		/// three bar buttons. The popup menu lists the buttons, starting a new group at Delete, and
		/// the tree and menu event handlers are wired here.
		/// </summary>
		private void InitializeComponent() {
			components = new System.ComponentModel.Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FileAssetCategoriesControl));
			categoriesTreeView = new MyMainFormTreeList(components);
			treeListColumn1 = new TreeListColumn();
			treeImageList = new SvgImageCollection(components);
			barManager = new MyBarManager(components);
			barDockControlTop = new BarDockControl();
			barDockControlBottom = new BarDockControl();
			barDockControlLeft = new BarDockControl();
			barDockControlRight = new BarDockControl();
			buttonNew = new BarButtonItem();
			buttonRename = new BarButtonItem();
			buttonDelete = new BarButtonItem();
			popupMenu = new MyPopupMenu(components);
			((ISupportInitialize)categoriesTreeView).BeginInit();
			((ISupportInitialize)treeImageList).BeginInit();
			((ISupportInitialize)barManager).BeginInit();
			((ISupportInitialize)popupMenu).BeginInit();
			SuspendLayout();

			categoriesTreeView.AutoCheckChilds = false;
			categoriesTreeView.AutoCheckParents = false;
			categoriesTreeView.Columns.AddRange(new TreeListColumn[] { treeListColumn1 });
			categoriesTreeView.Dock = DockStyle.Fill;
			categoriesTreeView.EnableNavigationList = false;
			categoriesTreeView.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			categoriesTreeView.LeftPadding = 0;
			categoriesTreeView.Location = new Point(0, 0);
			categoriesTreeView.Name = "categoriesTreeView";
			categoriesTreeView.NoItemsMessage = "Keine Elemente";
			categoriesTreeView.OptionsBehavior.AllowExpandOnDblClick = false;
			categoriesTreeView.OptionsBehavior.Editable = false;
			categoriesTreeView.OptionsBehavior.EditorShowMode = TreeListEditorShowMode.MouseDownFocused;
			categoriesTreeView.OptionsFind.AllowIncrementalSearch = true;
			categoriesTreeView.SelectImageList = treeImageList;
			categoriesTreeView.ShowNoItemsMessage = false;
			categoriesTreeView.Size = new Size(150, 150);
			categoriesTreeView.TabIndex = 1;
			categoriesTreeView.BeforeCollapse += categoriesTreeView_BeforeCollapse;
			categoriesTreeView.FocusedNodeChanged += categoriesTreeView_FocusedNodeChanged;
			categoriesTreeView.SelectionChanged += categoriesTreeView_AfterSelect;
			categoriesTreeView.DoubleClick += categoriesTreeView_DoubleClick;
			categoriesTreeView.MouseUp += CorePageTreeControlNew_MouseUp;

			treeListColumn1.Caption = "treeListColumn1";
			treeListColumn1.FieldName = "treeListColumn1";
			treeListColumn1.MinWidth = 33;
			treeListColumn1.Name = "treeListColumn1";
			treeListColumn1.Visible = true;
			treeListColumn1.VisibleIndex = 0;
			treeListColumn1.Width = 92;

			treeImageList.Add("category", (DevExpress.Utils.Svg.SvgImage)resources.GetObject("treeImageList.category"));

			barManager.DockControls.Add(barDockControlTop);
			barManager.DockControls.Add(barDockControlBottom);
			barManager.DockControls.Add(barDockControlLeft);
			barManager.DockControls.Add(barDockControlRight);
			barManager.Form = this;
			barManager.Items.AddRange(new BarItem[] { buttonNew, buttonRename, buttonDelete });
			barManager.MaxItemId = 4;

			barDockControlTop.CausesValidation = false;
			barDockControlTop.Dock = DockStyle.Top;
			barDockControlTop.Location = new Point(0, 0);
			barDockControlTop.Manager = barManager;
			barDockControlTop.Size = new Size(150, 0);

			barDockControlBottom.CausesValidation = false;
			barDockControlBottom.Dock = DockStyle.Bottom;
			barDockControlBottom.Location = new Point(0, 150);
			barDockControlBottom.Manager = barManager;
			barDockControlBottom.Size = new Size(150, 0);

			barDockControlLeft.CausesValidation = false;
			barDockControlLeft.Dock = DockStyle.Left;
			barDockControlLeft.Location = new Point(0, 0);
			barDockControlLeft.Manager = barManager;
			barDockControlLeft.Size = new Size(0, 150);

			barDockControlRight.CausesValidation = false;
			barDockControlRight.Dock = DockStyle.Right;
			barDockControlRight.Location = new Point(150, 0);
			barDockControlRight.Manager = barManager;
			barDockControlRight.Size = new Size(0, 150);

			buttonNew.Caption = "Neu";
			buttonNew.Id = 0;
			buttonNew.Name = "buttonNew";
			buttonNew.ItemClick += buttonNew_Click;

			buttonRename.Caption = "Umbenennen";
			buttonRename.Id = 1;
			buttonRename.Name = "buttonRename";
			buttonRename.ItemClick += buttonRename_Click;

			buttonDelete.Caption = "Löschen";
			buttonDelete.Id = 2;
			buttonDelete.Name = "buttonDelete";
			buttonDelete.ItemClick += buttonDelete_Click;

			popupMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
				new LinkPersistInfo(buttonNew),
				new LinkPersistInfo(buttonRename),
				new LinkPersistInfo(buttonDelete, true)
			});
			popupMenu.Manager = barManager;
			popupMenu.Name = "popupMenu";
			popupMenu.BeforePopup += popupMenu_BeforePopup;

			Appearance.BackColor = Color.FromArgb(54, 59, 67);
			Appearance.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
			Appearance.ForeColor = Color.FromArgb(54, 59, 67);
			Appearance.Options.UseBackColor = true;
			Appearance.Options.UseFont = true;
			Appearance.Options.UseForeColor = true;
			AutoScaleMode = AutoScaleMode.None;
			Controls.Add(categoriesTreeView);
			Controls.Add(barDockControlLeft);
			Controls.Add(barDockControlRight);
			Controls.Add(barDockControlBottom);
			Controls.Add(barDockControlTop);
			Name = "FileAssetCategoriesControl";
			((ISupportInitialize)categoriesTreeView).EndInit();
			((ISupportInitialize)treeImageList).EndInit();
			((ISupportInitialize)barManager).EndInit();
			((ISupportInitialize)popupMenu).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
