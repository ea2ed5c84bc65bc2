/*
 * Shows the project's image albums as root nodes of a tree and lets the user create, rename and
 * delete albums, drop image files onto an album to move them there, import images and paste images
 * from the clipboard. The tree fills lazily: most getters call checkInitialize, which builds it
 * from the asset manager only while it is empty, and Refill clears and rebuilds it while keeping
 * the selection. DoUpdateUI sets the button states, and the Can* properties run an update before
 * they read them. Actions raise events that the hosting form handles to reload, focus or select in
 * its image list. When the parent form closes, the selected album ID is saved under
 * CategoryPersistanceKey.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using MoreLinq;
using Newtonsoft.Json;
using EltaTor.Common;
using EltaTor.Common.IO;
using EltaTor.Tools.Imaging;
using EltaTor.Tools.Storage;
using EltaTor.Tools.Text;
using EltaTor.WinForms.Common;
using ZetaLongPaths;
using NorvoFen.BaseImaging;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Extended;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Normal;
using NorvoFen.ExtendedControls.Core.Specialized.MainForm.CustomTree;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using NorvoFen.Main.App;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Assets.Images.Other;
using NorvoFen.Main.Clipboard;
using NorvoFen.Main.Clipboard.Models;
using NorvoFen.Main.Main.LeftPageSection;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Webbing.Recycler.Controllers;
using NorvoFen.RuntimeBusinessLogic.Webbing.Recycler.Controllers.Deserializing;
using NorvoFen.RuntimeGui.MiscTools;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;

namespace NorvoFen.Main.Assets.Images.Main
{
    public partial class AlbumTreeControl : DevExpressXtraUserControlBase
    {
        /// <summary>
        /// Set while initialize runs. initialize reads SelectedAlbum, whose getter calls
        /// checkInitialize, which would start another fill while the tree is still empty; this flag
        /// makes that nested call return at once.
        /// </summary>
        private bool _isInsideInitialize;
        /// <summary>
        /// Created only outside design mode, so it stays null in the designer; CanShowContextMenu
        /// checks for that.
        /// </summary>
        private MainPageTreeEnabler _treeEnabler;
        /// <summary>
        /// Changing it through OnlyShowAlbumsWithImage triggers a Refill.
        /// </summary>
        bool _onlyShowAlbumsWithImage = false;
        /// <summary>
        /// False until the constructor enables it at runtime; BeforePopup and double-click rename
        /// check it.
        /// </summary>
        bool _canShowContextMenu = false;

        public AlbumTreeControl()
        {
            InitializeComponent();
            if (!DesignModeHelper.IsDesignMode)
            {
                new PopupMenuCloseHelper(popupMenu);
                setEnableMainPageTree();

                // The tree accepts drops of files from outside; the two handlers decide whether a
                // drop is allowed and carry out the move.
                categoriesTreeView.AllowDrop = true;
                categoriesTreeView.DragOver += listBox_DragOver;
                categoriesTreeView.DragDrop += listBox_DragDrop;

                // Set through the property so the value also reaches the tree enabler; this must
                // come after setEnableMainPageTree, or _treeEnabler would still be null.
                CanShowContextMenu = true;
            }
        }

        /// <summary>
        /// The enabler raises the events that open the context menu and ask about hover icons; both
        /// are wired before Attach.
        /// </summary>
        private void setEnableMainPageTree()
        {
            _treeEnabler = new MainPageTreeEnabler();
            _treeEnabler.NeedShowContextMenu += pageTreeEnabler_NeedShowContextMenu;
            _treeEnabler.WantShowHoverIcon += pageTreeEnabler_WantShowHoverIcon;
            _treeEnabler.Attach(categoriesTreeView, true);
            categoriesTreeView.AllowGetDataRecordByNode = true;
        }

        /// <summary>
        /// The popup is shown at the screen point supplied by the enabler; popupMenu_BeforePopup
        /// can still cancel it.
        /// </summary>
        void pageTreeEnabler_NeedShowContextMenu(object sender, MainPageTreeEnablerNeedShowContextMenuEventArgs e)
        {
            if (popupMenu != null && e != null) popupMenu.ShowPopup(e.ContextMenuScreenLocation);

        }

        /// <summary>
        /// Every node gets the hover icon; no node is excluded.
        /// </summary>
        void pageTreeEnabler_WantShowHoverIcon(object sender, MainPageTreeEnablerWantShowHoverIconEventArgs e)
        {
            e.Show = true;
        }

        /// <summary>
        /// The Move effect is offered only when the node under the cursor is an album other than
        /// the selected one and the data holds at least one existing file.
        /// </summary>
        private void listBox_DragOver(object sender, DragEventArgs e)
        {
            if (isValidDragDestination(e) && isValidDragSource(e))
                e.Effect = DragDropEffects.Move;
            else
                e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// Both checks are repeated because a drop may arrive with data or a position that DragOver
        /// did not approve. Each path is matched to an asset, and matched assets are moved to the
        /// album under the drop point. The IDs of moved assets are then removed from the image list
        /// of the hosting form.
        /// </summary>
        private void listBox_DragDrop(object sender, DragEventArgs e)
        {
            Trace.TraceInformation(e.ToStringOrDefault());
            if (isValidDragDestination(e) && isValidDragSource(e))
            {
                using (new WaitCursor(this, WaitCursorOption.ShortSleep))
                {
                    WebProject project = MainHost.Instance.Project;
                    List<int> imageIdsMoved = new List<int>();
                    bool anyMoved = false;
                    var filePaths = tryGetFilePaths(e);
                    foreach (var filePath in filePaths)
                    {
                        // The lookup uses only the file name, so a dropped file from any folder
                        // matches an asset whose working copy has the same name; unknown names
                        // give null and are skipped.
                        WebImageAsset asset = project.AssetManager.GetImageAssetByWorkingCopyFileName(new ZlpFileInfo(filePath).Name);

                        // e.X and e.Y are screen coordinates and must be converted to tree client
                        // coordinates before GetNodeAt. The target node is the same for every file
                        // in one drop.
                        var point = new System.Drawing.Point(e.X, e.Y);
                        point = categoriesTreeView.PointToClient(point);
                        TreeListNode node = categoriesTreeView.GetNodeAt(point);
                        WebAssetCategory cat = node?.Tag as WebAssetCategory;
                        // Assets that are already in the target album are left alone, so dropping
                        // them there changes nothing.
                        if (asset != null && cat != null && cat.ID != asset.CategoryID)
                        {
                            // The change and Store happen inside the scope returned by the edit
                            // access check for this asset.
                            using (project.AccessControlCentral.Check(AccessOperation.Edit, asset))
                            {
                                asset.CategoryID = cat.ID;
                                asset.Store();
                                anyMoved = true;
                                imageIdsMoved.Add(asset.ID);
                            }
                        }
                    }

                    // The list view is updated only when at least one asset moved and the control
                    // sits in an AssetManagementImagesForm; in any other host the list is not
                    // touched.
                    if (anyMoved && (FindForm() as AssetManagementImagesForm) is AssetManagementImagesForm ambi)
                    {
                        var list = ambi.ImageListView;
                        list.UnderlyingListView.RemoveFromView(imageIdsMoved);
                    }
                }
            }
        }

        /// <summary>
        /// Returns only non-empty paths that exist as files, so folders and missing paths are
        /// dropped. Data without the FileDrop format, such as dragged text, or a null argument
        /// gives an empty array. DragOver calls this on every mouse move, so the file checks run
        /// again each time.
        /// </summary>
        private static string[] tryGetFilePaths(DragEventArgs e)
        {
            List<string> result = new List<string>();
            if (e?.Data != null)
            {
                if (!(e.Data.GetData(DataFormats.FileDrop) is string[] filePaths))
                {
                    // ignore
                }
                else
                    filePaths.ForEach(s =>
                    {
                        if (!string.IsNullOrEmpty(s) && ZlpIOHelper.FileExists(s)) result.Add(s);
                    });
            }

            return result.ToArray();
        }

        bool isValidDragSource(DragEventArgs e)
        {
            return tryGetFilePaths(e).Length > 0;
        }

        /// <summary>
        /// Empty space under the cursor gives a null node and so false. Dropping onto the album
        /// that is currently shown is refused as well.
        /// </summary>
        bool isValidDragDestination(DragEventArgs e)
        {
            var point = new System.Drawing.Point(e.X, e.Y);
            point = categoriesTreeView.PointToClient(point);
            TreeListNode node = categoriesTreeView.GetNodeAt(point);

            WebAssetCategory cat = node?.Tag as WebAssetCategory;

            return cat != null && SelectedAssetCategoryID != cat.ID;
        }

        #region Properties

        /// <summary>
        /// The getter returns 0 when no album is selected. The setter treats 0 or below as null,
        /// which selects the first node; other values are looked up by ID and selected if present
        /// in the tree.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SelectedAssetCategoryID
        {
            get
            {
                checkInitialize();
                WebAssetCategory cat = SelectedAlbum;
                return cat.IsNullOrEmpty() ? 0 : cat.ID;
            }
            set
            {
                checkInitialize();
                SelectedAlbum = value <= 0
                    ? null
                    : MainHost.Instance.Project.AssetManager.GetAssetCategoryByID(value);
            }
        }



        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SelectedItemsCount => categoriesTreeView.SelectionCount;

        /// <summary>
        /// Counts root nodes, which is every album because all albums are added as roots. No
        /// checkInitialize here, so it is 0 before the first fill.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int ItemsCount => categoriesTreeView.Nodes.Count;

        /// <summary>
        /// Besides storing the flag, the setter forwards it to the tree enabler's hover menu when
        /// the enabler exists.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool CanShowContextMenu
        {
            get
            {
                return _canShowContextMenu;
            }
            set
            {
                _canShowContextMenu = value;
                if (_treeEnabler != null) _treeEnabler.AllowHoverMenu = value;
            }
        }

        /// <summary>
        /// True only when exactly one node is selected; PerformImport reads the selected node
        /// without a null check.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool CanImport => categoriesTreeView.SelectionCount == 1;

        /// <summary>
        /// Mirrors the two branches of PerformPasteFromClipboard: a bitmap on the system clipboard,
        /// or image assets placed by ProducerClipboard.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool CanPasteFromClipboard => System.Windows.Forms.Clipboard.ContainsImage() ||
                                             ProducerClipboard.IsImageAssetOnClipboard;


        /// <summary>
        /// An update runs first so the answer reflects the current selection. If DoUpdateUI returns
        /// early (design mode, exiting, or UuiController declines), the button keeps its previous
        /// state. CanNew and CanDelete work the same way.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool CanRename
        {
            get
            {
                PerformUpdateUI(null);
                return buttonRename.Enabled;
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool CanNew
        {
            get
            {
                PerformUpdateUI(null);
                return buttonNew.Enabled;
            }
        }



        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool CanDelete
        {
            get
            {
                PerformUpdateUI(null);
                return buttonDelete.Enabled;
            }
        }

        /// <summary>
        /// Returns null in design mode. Otherwise the tree is filled on demand and the selected
        /// node's Tag is returned, or null when nothing is selected.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public WebAssetCategory SelectedAlbum
        {
            get
            {
                if (DesignModeHelper.IsDesignMode) return null;
                checkInitialize();
                return categoriesTreeView.SelectedNode?.Tag as WebAssetCategory;
            }
            // Null selects the first node, or nothing if the tree is empty. Otherwise the first
            // root whose category ID equals value.ID is selected. The match is by ID, so a
            // separately loaded instance of the same album still matches. Example: roots 3, 7, 9
            // and value 7 select the second node and stop; value 12 finds nothing and falls back
            // to the node for 3.
            private set
            {
                if (DesignModeHelper.IsDesignMode) return;
                checkInitialize();
                if (value == null)
                {
                    categoriesTreeView.SelectedNode = categoriesTreeView.Nodes.Count > 0
                        ? categoriesTreeView.Nodes[0]
                        : null;
                }
                else
                {
                    var found = false;
                    categoriesTreeView
                        .Traverse(traverseInfo =>
                        {
                            // The direct cast relies on every node's Tag being a WebAssetCategory,
                            // which addCategoryToTree and updateCategoryInTree ensure.
                            var item = (WebAssetCategory)traverseInfo.Node.Tag;
                            if (item.ID == value.ID)
                            {
                                categoriesTreeView.SelectedNode = traverseInfo.Node;
                                found = true;
                                traverseInfo.TreeTraversalContinueType =
                                    ExtendedTreeTraversalContinueType.StopTraversal;
                            }
                            else
                            {
                                // Children are skipped, which loses nothing because albums are
                                // only ever added as roots.
                                traverseInfo.TreeTraversalContinueType =
                                    ExtendedTreeTraversalContinueType.JumpOverChilds;
                            }
                        });
                    if (!found)
                        categoriesTreeView.SelectedNode =
                            categoriesTreeView.Nodes.Count > 0 ? categoriesTreeView.Nodes[0] : null;
                }
            }
        }

        #endregion

        /// <summary>
        /// Names come from the root nodes, where all albums are placed. The name given in ignore
        /// is left out, so a rename may keep the current name.
        /// </summary>
        private string[] getForbiddenNames(string ignore)
        {
            var items = categoriesTreeView.Nodes;
            // The first column holds each album's UINameIntelligent. Example: names A, B with
            // ignore A give [B]; a null or empty ignore keeps every name.
            return items.Where(item => string.IsNullOrEmpty(ignore) || item[0].ToString() != ignore)
                .Select(item => item[0].ToString())
                .ToArray();
        }

        /// <summary>
        /// Rename and delete need a selected node, while New is always allowed. The early returns
        /// leave all three buttons in their previous state.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (DesignModeHelper.IsDesignMode || MainHost.Instance.IsExiting)
                return;
            if (!UuiController.ShouldProcess(information))
                return;
            base.DoUpdateUI(information);
            TreeListNode node = categoriesTreeView.SelectedNode;
            bool nodeSelected = node != null;
            buttonRename.Enabled = nodeSelected;
            buttonDelete.Enabled = nodeSelected;
            buttonNew.Enabled = true;
        }

        /// <summary>
        /// Setting the current value again does nothing. A change rebuilds the tree and keeps the
        /// selected album if it is still shown; otherwise the first node is selected.
        /// </summary>
        [DefaultValue(false)]
        public bool OnlyShowAlbumsWithImage
        {
            get { return _onlyShowAlbumsWithImage; }
            set
            {
                if (value == _onlyShowAlbumsWithImage) return;
                _onlyShowAlbumsWithImage = value;
                Refill();
            }
        }

        /// <summary>
        /// The tree is cleared first, so initialize() builds it anew. A selectCategoryID above 0
        /// selects that album. Otherwise the album selected before the refill is kept, with the
        /// first node as fallback.
        /// </summary>
        public void Refill(int selectCategoryID = 0)
        {
            // The selection must be read before Clear. Reading it afterwards would find an empty
            // tree and fill it through checkInitialize, and the following initialize would then
            // add every album a second time.
            var categoryID = selectCategoryID > 0 ? selectCategoryID : SelectedAssetCategoryID;
            categoriesTreeView.Nodes.Clear();
            initialize(categoryID);
        }

        /// <summary>
        /// Public entry for the lazy fill; it does nothing once the tree holds nodes.
        /// </summary>
        public void Initialize()
        {
            checkInitialize();
        }

        /// <summary>
        /// An empty result, for example when the filter hides every album, leaves the tree empty.
        /// Every later access then runs initialize and queries the asset manager again.
        /// </summary>
        private void checkInitialize()
        {
            if (categoriesTreeView.Nodes.Count <= 0) initialize();
        }

        /// <summary>
        /// Adds nodes without clearing, so callers must pass an empty tree: Refill clears it first,
        /// and checkInitialize calls this only when it is empty.
        /// </summary>
        private void initialize(int selectCategoryID = 0)
        {
            if (DesignModeHelper.IsDesignMode)
                return;
            if (_isInsideInitialize)
                return;
            _isInsideInitialize = true;
            try
            {
                // Read before any nodes are added; the getter's checkInitialize returns at once
                // here because the guard flag is set.
                WebAssetCategory oldSelectedCategory = SelectedAlbum;

                WebAssetCategoryCollection tlCategories = MainHost.Instance.Project.AssetManager.GetAssetCategoriesByType(AssetType.Image);
                if (tlCategories != null)
                {
                    foreach (WebAssetCategory tlCategory in tlCategories)
                    {
                        // With the filter on, albums without images are skipped.
                        if (_onlyShowAlbumsWithImage && !tlCategory.HasImages()) continue;
                        addCategoryToTree(tlCategory);
                    }
                }

                // A positive ID selects that album by lookup; otherwise the earlier selection is
                // restored, with the first node as the fallback in both cases.
                if (selectCategoryID > 0)
                {
                    SelectedAssetCategoryID = selectCategoryID;
                }
                else
                {
                    SelectedAlbum = oldSelectedCategory;
                }
            }
            finally
            {
                // Reset in finally so a failure while filling does not block later fills.
                _isInsideInitialize = false;
            }
        }

        /// <summary>
        /// Creates a root node (null parent) with the display name, the album icon and the category
        /// as Tag; the Tag is what every selection lookup reads back.
        /// </summary>
        private TreeListNode addCategoryToTree(WebAssetCategory category)
        {
            TreeListNode node = categoriesTreeView.CreateNewNode(null, category.UINameIntelligent, categoryImageIndex,
                category);
            return node;
        }

        /// <summary>
        /// Rewrites the existing node in place after a rename, so its position and the selection
        /// stay the same.
        /// </summary>
        private void updateCategoryInTree(WebAssetCategory category, TreeListNode node)
        {
            node[0] = category.UINameIntelligent;
            node.ImageIndex = categoryImageIndex;
            node.Tag = category;
        }

        /// <summary>
        /// Looked up by the key "category" in treeImageList each time it is used.
        /// </summary>
        private int categoryImageIndex => TreeImageResourceHelper.IndexOfKey(treeImageList, "category");

        public event EventHandler SelectedAlbumChanged;

        public event EventHandler NeedReloadFilesList;

        public event EventHandler NeedFocusImageList;

        public event EventHandler<NeedSelectImageInListEventArgs> NeedSelectImageInList;

        private void notifyNeedReloadFilesList()
        {
            NeedReloadFilesList?.Invoke(this, EventArgs.Empty);
        }

        private void notifyFocusImageList()
        {
            NeedFocusImageList?.Invoke(this, EventArgs.Empty);
        }

        private void notifySelectedAlbumChanged()
        {
            SelectedAlbumChanged?.Invoke(this, EventArgs.Empty);
        }

        private void notifySelectImageInList(int imageAssetID)
        {
            NeedSelectImageInList?.Invoke(this, new NeedSelectImageInListEventArgs(imageAssetID));
        }

        /// <summary>
        /// Runs the same handler as the context menu item, so it has the same preconditions;
        /// PerformNew and PerformDelete work the same way.
        /// </summary>
        public void PerformRename()
        {
            buttonRename.PerformClick();
        }

        public void PerformNew()
        {
            buttonNew.PerformClick();
        }

        public void PerformDelete()
        {
            buttonDelete.PerformClick();
        }
        
        /// <summary>
        /// A node must be selected. The import dialog may target another album. Nothing happens
        /// when the result is null or contains no images. Example: selected album 4 and import into
        /// 6 rebuild the tree with 6 selected; an import into 4 only raises SelectedAlbumChanged.
        /// Afterwards the list reloads, gets focus and selects the first imported image.
        /// </summary>
        public void PerformImport()
        {
            TreeListNode node = categoriesTreeView.SelectedNode;
            var categoryBefore = node.Tag as WebAssetCategory;
            AssetManagementImagesUIHelper.ImportResult result =
                AssetManagementImagesUIHelper.FullImportImagesIntoAlbum(categoryBefore);
            if (result == null || result.ImportedImageAssetIDs.Count <= 0)
                return;

            if (categoryBefore != null && result.ImportToCategory.ID != categoryBefore.ID)
            {
                Refill(result.ImportToCategory.ID);
            }
            else
            {
                notifySelectedAlbumChanged();
            }
            notifyNeedReloadFilesList();
            notifyFocusImageList();
            notifySelectImageInList(result.ImportedImageAssetIDs[0]);
        }
        
        /// <summary>
        /// Reacts only to a plain right click while the tree is in its regular state. A click on a
        /// row selects that node first, so the menu acts on it; a click elsewhere opens the menu
        /// for the current selection. The current cursor position is used, in screen coordinates.
        /// </summary>
        private void CorePageTreeControlNew_MouseUp(object sender, MouseEventArgs e)
        {
            var listBox = (TreeList)sender;
            if (e.Button != MouseButtons.Right || ModifierKeys != Keys.None)
                return;
            if (listBox.State != TreeListState.Regular)

                return;
            System.Drawing.Point point = Control.MousePosition;
            var clientPoint = listBox.PointToClient(point);
            TreeListHitInfo hitTest = listBox.CalcHitInfo(clientPoint);
            switch (hitTest.HitInfoType)
            {
                case HitInfoType.Cell:
                case HitInfoType.SelectImage:
                case HitInfoType.Button:
                case HitInfoType.StateImage:
                case HitInfoType.Row:
                    {
                        if (hitTest.Node != null) categoriesTreeView.SelectedNode = hitTest.Node;

                        break;
                    }
            }

            popupMenu.ShowPopup(point);
        }

        /// <summary>
        /// The new album exists only in memory until the dialog returns OK; on cancel it is never
        /// stored. Every existing name is forbidden. The new node is appended as a root and
        /// selected.
        /// </summary>
        private void buttonNew_Click(object sender, ItemClickEventArgs e)
        {
            var newCategory = new WebAssetCategory(MainHost.Instance.Project);
            newCategory.Type = AssetType.Image;
            string[] forbiddenNames = getForbiddenNames(null);
            using (var form = new EditNameForm())
            {
                form.Initialize(true, newCategory, forbiddenNames, null);
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    newCategory.Store();
                    categoriesTreeView.SelectedNode = addCategoryToTree(newCategory);
                    PerformUpdateUI(null);
                }
            }
        }

        /// <summary>
        /// The dialog edits a clone, so cancelling leaves the stored album untouched. On OK the
        /// values are copied back, stored and written into the same node. The current name is
        /// allowed so it may be kept.
        /// </summary>
        private void buttonRename_Click(object sender, ItemClickEventArgs e)
        {
            TreeListNode node = categoriesTreeView.SelectedNode;
            var categoryBefore = node.Tag as WebAssetCategory;
            var newCategory = categoryBefore.Clone(StoreInformation.All);
            string[] forbiddenNames = getForbiddenNames(categoryBefore.UINameIntelligent);
            using (var form = new EditNameForm())
            {
                form.Initialize(false, newCategory, forbiddenNames, null);
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    categoryBefore.CopyFrom(newCategory);
                    categoryBefore.Store();
                    updateCategoryInTree(categoryBefore, node);
                    PerformUpdateUI(null);
                }
            }
        }

        /// <summary>
        /// An album that still holds assets cannot be deleted. The refusal is thrown as a
        /// MessageBoxException with a singular or plural text that receives the count. Otherwise a
        /// confirmation follows with No as the default, and only Yes deletes the album and removes
        /// its node.
        /// </summary>
        private void buttonDelete_Click(object sender, ItemClickEventArgs e)
        {
            TreeListNode node = categoriesTreeView.SelectedNode;
            var categoryBefore = node.Tag as WebAssetCategory;
            int assetsCount = MainHost.Instance.Project.AssetManager.CountAssetsInCategory(categoryBefore);
            if (assetsCount > 0)
                throw new MessageBoxException(
                    string.Format(
                        assetsCount == 1
                            ? Resources.Str_UIAssets_CannotDeleteAlbum1
                            : Resources.Str_UIAssets_CannotDeleteAlbum2Plus,
                        assetsCount),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            if (MainHost.Instance.MessageBoxShow(new MyMessageBoxInformation
            {
                Owner = this,
                Text = Resources.Str_UIAssets_ConfirmDeleteAlbum,
                Caption = RuntimeBaseConfiguration.ApplicationTitle,
                Buttons = MessageBoxButtons.YesNo,
                Icon = MessageBoxIcon.Question,
                DefaultButton = MessageBoxDefaultButton.Button2
            }
                    .SetButtonText(DialogResult.Yes, Resources.SR_DeleteAlbum)
                    .SetButtonText(DialogResult.No, Resources.SR_Cancel)) ==
                DialogResult.Yes)
            {
                categoryBefore.Delete();
                node.RemoveNode();
                PerformUpdateUI(null);
            }
        }

        /// <summary>
        /// A bitmap on the system clipboard is checked first, and producer image assets second.
        /// Both paths put the image into the selected album, which must not be null.
        /// </summary>
        public void PerformPasteFromClipboard()
        {
            var project = MainHost.Instance.Project;
            if (System.Windows.Forms.Clipboard.ContainsImage())
            {
                Image image = System.Windows.Forms.Clipboard.GetImage();
                if (image == null)
                {
                    throw new ZpMainException(Resources.NoImageOnClipboard);
                }

                // The image is disposed once this block ends. The bitmap goes through a temp file
                // with a suggested extension, because the import controller copies from a file;
                // the temp file is deleted in finally even if storing fails.
                using (image)
                using (new WaitCursor(this))
                {
                    ZlpFileInfo tempFile = PathHelper.GetTempFileName(ImageHelper.SuggestFileExtension(image));
                    new ZetaImagingLoaderSaver().SaveImage(tempFile, image);
                    try
                    {
                        var newAsset = new WebImageAsset(project);
                        WebImageAssetImportController.Copy(newAsset, tempFile);
                        WebAssetCategory currentCat = SelectedAlbum;
                        newAsset.CategoryID = currentCat.ID;
                        newAsset.Name = Guid.NewGuid().ToString();
                        newAsset.ObjectID = newAsset.Name;
                        // The position is the album's asset count before this asset is stored,
                        // e.g. 5 for an album holding 5 assets.
                        newAsset.OrderPosition = project.AssetManager.CountAssetsInCategory(currentCat);
                        newAsset.Compression = project.SettingsImages.DefaultCompression;
                        newAsset.Store();
                        notifyNeedReloadFilesList();
                        notifySelectImageInList(newAsset.ID);
                    }
                    finally
                    {
                        ZlpSafeFileOperations.SafeDeleteFile(tempFile.FullName);
                    }
                }
            }
            else if (ProducerClipboard.IsImageAssetOnClipboard)
            {
                // The asset is restored from the recycler folder named on the clipboard into the
                // selected album. Then the clipboard is cleared and the recycler item deleted, so
                // this content can be pasted only once.
                using (new WaitCursor(this))
                {
                    ModelProducerImageAssetsClipboard cbassets = ProducerClipboard.GetImageAssetsFromClipboard();
                    var rid = new RecyclerItemDeserializationController(project);
                    var recycler = new RecyclerController(project);
                    var item = recycler.GetDeletedItem(new ZlpDirectoryInfo(cbassets.RecyclerFolderPath));
                    var imageAsset = rid.ImportImageAsset(item, SelectedAlbum);
                    System.Windows.Forms.Clipboard.Clear();
                    recycler.DeleteDeletedItem(item);

                    notifyNeedReloadFilesList();
                    notifySelectImageInList(imageAsset.ID);
                }
            }
        }

        /// <summary>
        /// When the context menu is disabled the popup is cancelled; otherwise the button states
        /// are refreshed first so the menu items match the selection.
        /// </summary>
        private void popupMenu_BeforePopup(object sender, CancelEventArgs e)
        {
            if (CanShowContextMenu)
            {
                PerformUpdateUI(null);
            }
            else
            {
                e.Cancel = true;
            }
        }

        private void categoriesTreeView_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            this.notifySelectedAlbumChanged();
            PerformUpdateUI(null);
        }

        /// <summary>
        /// Double-click starts a rename only when the context menu is allowed and a node is
        /// selected; the designer turns off expand on double-click.
        /// </summary>
        private void categoriesTreeView_DoubleClick(object sender, EventArgs e)
        {
            PerformUpdateUI(null);
            if (CanShowContextMenu && buttonRename.Enabled)
            {
                buttonRename.PerformClick();
            }
        }

        /// <summary>
        /// Hooks the parent form's Closing to save the selection. If FindForm returns null here,
        /// the selection is never saved.
        /// </summary>
        private void AlbumTreeControl_Load(object sender, EventArgs e)
        {
            if (!DesignModeHelper.IsDesignMode)
            {
                PerformUpdateUI(null);
                var form = FindForm();
                if (form != null)
                {
                    form.Closing += form_Closing;
                }
            }
        }

        /// <summary>
        /// Saves the ID only when an album is selected and never cancels the closing.
        /// </summary>
        private void form_Closing(object sender, CancelEventArgs e)
        {
            var node = categoriesTreeView.SelectedNode;
            var category = node?.Tag as WebAssetCategory;
            if (category != null)
            {
                PersistanceHelper.SaveValue(CategoryPersistanceKey, category.ID);
            }
        }

        /// <summary>
        /// Key under which form_Closing saves the last selected album ID.
        /// </summary>
        public const string CategoryPersistanceKey = "LastSelectedFileAssetAlbumID";
    }
}
