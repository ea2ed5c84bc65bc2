/*
 * Shows the current project's pages as a tree. Root nodes are filled from the page manager, and
 * child pages are loaded lazily through dummy nodes. Each node maps to a page or folder through
 * the NodeTagWrapper in its Tag. Selection changes pass through OnAfterSelect or
 * OnAfterSelectDelayed into handleAfterSelect, which recomputes the cached SelectionInfo, stores
 * the selected path in user settings and drops the temporary external URL node.
 * IgnoreSelectionChanges is raised around bulk node rebuilding so those steps are skipped
 * meanwhile. Moves, reordering and deletion first change and store the page objects, then adjust
 * the nodes and notify the main form's page URL lookup.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using EltaTor.Logging;
using EltaTor.Tools.Storage;
using EltaTor.WinForms.Common;
using ZetaAsync;
using ZetaLongPaths;
using NorvoFen.CommonInterfaces;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.Main.MainWindow.Core;
using NorvoFen.Main.Main.PageSection.TreeImages;
using NorvoFen.RuntimeBase.ThreadPooling;
using NorvoFen.RuntimeBusinessLogic.Hierarchy;
using NorvoFen.RuntimeBusinessLogic.Layouts.Core;
using NorvoFen.RuntimeBusinessLogic.Layouts.Tools;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeBusinessLogic.Webbing.Recycler.Controllers.Serializing;
using SolsaRel;
using SolsaRel.Skinning.CustomTreeList.Extended;
using SolsaRel.Specialized.MainForm.CustomTree;
using NorvoFen.RuntimeGui.Progress;
using NorvoFen.Main.App;

namespace NorvoFen.Main.Main.PageSection {
    public partial class CorePageTreeControl : MyMainFormTreeList, IExtendedTreeTraverser {
        /// <summary>
        /// Holds the value returned by SelectionInfo. CalculateSelectionInfo rebuilds it on each
        /// handled selection change, or on first read while it is still null. SelectExternalUrl
        /// overwrites it directly with an ExternalLink entry.
        /// </summary>
        private ExtendedPageTreeSelectionInformation _cacheForSelectionInfo;
        /// <summary>
        /// The temporary top-level node shown while an external URL is displayed, or null when
        /// there is none. checkAddExternalUrlNode creates it and checkRemoveExternalUrlNode removes
        /// it once another node is selected.
        /// </summary>
        private TreeListNode _externalUrlNode;
        /// <summary>
        /// Header panel passed in by Fill. populateRoot writes either the fixed "my website"
        /// resource text or the site title into its Text, so it must be set before populateRoot
        /// runs.
        /// </summary>
        private Control _myWebsiteHeaderBoxPanel;

        // ReSharper disable once MemberCanBePrivate.Global
        public CorePageTreeControl() {
            InitializeComponent();

            // Drag-and-drop options and the image list are only set up at runtime, so the designer
            // can host the control without a loaded project.
            if (!DesignModeHelper.IsDesignMode) {
                dragAndDropCtor();
                SelectImageList = TreeImageResourceHelper.MainImageList;
            }
        }

        /// <summary>
        /// While true, StoreCurrentPageSelection and checkRemoveExternalUrlNode return at once.
        /// Clear, Fill and FillFromOther set it around node rebuilding and reset it in a finally
        /// block.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IgnoreSelectionChanges { get; set; }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsPageSelected {
            // Tag is cast directly to NodeTagWrapper, so a selected node must carry that tag type.
            // ForwarderPage, ExternalLink and Root nodes report false here.
            get { return SelectedNode != null && ((NodeTagWrapper) SelectedNode.Tag).NodeType == TreeSelectionMode.Page; }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsProjectFolderSelected {
            get { return SelectedNode != null && ((NodeTagWrapper) SelectedNode.Tag).NodeType == TreeSelectionMode.ProjectFolder; }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public WebPage SelectedPage {
            // For a page node the WebPage is fetched fresh by ID on each read. For a project
            // folder node the folder object itself is returned as the page.
            get {
                if (IsPageSelected) {
                    return NorvoFen.Main.AppHost.MainHost.Instance.WebProject.PageManager.GetPageByID(((NodeTagWrapper) SelectedNode.Tag).ID);
                }
                if (IsProjectFolderSelected) {
                    return SelectedProjectFolder;
                }

                return null;
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public WebProjectFolder SelectedProjectFolder {
            get {
                if (IsProjectFolderSelected) {
                    return NorvoFen.Main.AppHost.MainHost.Instance.WebProject.PageManager.GetProjectFolderByID(((NodeTagWrapper) SelectedNode.Tag).ID);
                }

                return null;
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ExtendedPageTreeSelectionInformation SelectionInfo {
            // Computed on first read only while no selection has been handled. Afterwards the
            // value last set by handleAfterSelect or SelectExternalUrl is returned without
            // recomputation.
            get {
                if (_cacheForSelectionInfo == null) {
                    CalculateSelectionInfo();
                }
                return _cacheForSelectionInfo;
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SelectedPageID {
            get {
                TreeListNode node = SelectedNode;
                // Yields 0 when no node is selected or the node has no tag. 0 is also the ID that
                // populateRoot gives the Root node.
                return (int) (((NodeTagWrapper) node?.Tag)?.ID ?? 0);
            }
        }

        /// <summary>
        /// Set by populateRoot. It is Simplified when the simplified-tree setting is on and there
        /// is exactly one project folder, SimplifiedMultipleProjectFolders when there are several,
        /// and Normal otherwise. SelectPage, the BeforeCollapse handler and GetParentHierarchyItem
        /// branch on it.
        /// </summary>
        internal TreeRootMode RootMode { get; private set; }

        /// <summary>
        /// When true, handleAfterSelect only recomputes SelectionInfo. It then neither persists the
        /// selection nor removes the external URL node.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsSimpleMode { private get; set; }

        /// <summary>
        /// Chooses whether handleAfterSelect runs from OnAfterSelectDelayed or from OnAfterSelect.
        /// Exactly one of the two overrides runs it for a selection.
        /// </summary>
        public bool UseDelayedAfterSelect { get; set; }

        /// <summary>
        /// Filled by a ContextPopupMenuShowNeedMenu handler. A PopupMenu left null means no menu is
        /// shown.
        /// </summary>
        public class ContextPopupMenuShowEventArgs : EventArgs {
            public PopupMenu PopupMenu { get; set; }
        }

        /// <summary>
        /// Search state passed through Traverse to TraverseNode. FoundItem stays null when no node
        /// with PageID is reached.
        /// </summary>
        private class RecurseFindInfo {
            public TreeListNode FoundItem { get; set; }

            public int PageID { get; set; }
        }

        /// <summary>
        /// Lets GetParentHierarchyItem return a page-manager folder as an IExtendedTreeHierarchy.
        /// Every member forwards to the wrapped hierarchy item.
        /// </summary>
        private class ExtendedTreeHierarchyWrapper : IExtendedTreeHierarchy, IHierarchy {
            public ExtendedTreeHierarchyWrapper(IHierarchy hierarchy) {
                this._hierarchy = hierarchy;
            }

            /// <summary>
            /// The parent is cast to IHierarchy, so a parent passed here must implement both
            /// interfaces, as this wrapper does.
            /// </summary>
            void IExtendedTreeHierarchy.SetAndStoreNewParent(IExtendedTreeHierarchy parent) {
                this._hierarchy.SetAndStoreNewParent((IHierarchy)parent);
            }

            int IHierarchy.HierarchyItemID {
                get { return this._hierarchy.HierarchyItemID; }
            }

            string IHierarchy.HierarchyItemTypeName {
                get { return this._hierarchy.HierarchyItemTypeName; }
            }

            NorvoFen.RuntimeBusinessLogic.Hierarchy.IHierarchy IHierarchy.ParentHierarchyItem {
                get { return this._hierarchy.ParentHierarchyItem; }
            }

            IHierarchy[] IHierarchy.ChildHierarchyItems {
                get { return this._hierarchy.ChildHierarchyItems; }
            }

            string IHierarchy.ParentHierarchyIDs {
                get { return this._hierarchy.ParentHierarchyIDs; }
            }

            int IHierarchy.ParentHierarchyItemID {
                get { return this._hierarchy.ParentHierarchyItemID; }
            }

            void IHierarchy.RecalculateParentHierarchyIDs() {
                this._hierarchy.RecalculateParentHierarchyIDs();
            }

            void IHierarchy.SetAndStoreNewParent(NorvoFen.RuntimeBusinessLogic.Hierarchy.IHierarchy parent) {
                this._hierarchy.SetAndStoreNewParent(parent);
            }

            private readonly IHierarchy _hierarchy;
        }

        /// <summary>
        /// Callback for the Traverse calls in GetNodeByPage. It compares each node's tag ID with
        /// the sought PageID, stops at the first match and otherwise descends into child nodes. A
        /// node without a tag counts as ID 0, and any Tag other than RecurseFindInfo stops the
        /// traversal at once.
        /// </summary>
        void IExtendedTreeTraverser.TraverseNode(ExtendedTreeTraverseInfo traverseInfo) {
            var fInfo = traverseInfo.Tag as RecurseFindInfo;
            if (fInfo != null) {
                NodeTagWrapper currentTag = (NodeTagWrapper) traverseInfo.Node.Tag;
                int id = (int) (currentTag?.ID ?? 0);
                if (fInfo.PageID == id) {
                    fInfo.FoundItem = traverseInfo.Node;
                    traverseInfo.TreeTraversalContinueType = ExtendedTreeTraversalContinueType.Stop;
                }
                else {
                    traverseInfo.TreeTraversalContinueType = ExtendedTreeTraversalContinueType.ContinueChildNodes;
                }
            }
            else {
                traverseInfo.TreeTraversalContinueType = ExtendedTreeTraversalContinueType.Stop;
            }
        }

        /// <summary>
        /// Re-parents the page of sourceNode under the page of targetParentNode, or under the first
        /// active site project folder when the target is null. The page is stored and the move is
        /// then mirrored in the tree. Returns true only when the page was changed and stored;
        /// nothing happens when the target lies inside the source's own subtree.
        /// </summary>
        public bool MoveTo(TreeListNode sourceNode, TreeListNode targetParentNode, TreeList targetTree) {
            if (sourceNode == null) {
                throw new ArgumentNullException("sourceNode");
            }

            WebProject project = NorvoFen.Main.AppHost.MainHost.Instance.WebProject;
            var page = project.PageManager.GetPageByID(((NodeTagWrapper)sourceNode.Tag).ID);

            var newParentPage = (targetParentNode == null ? project.PageManager.GetFirstProjectFolder(PageActiveMode.Active, PageVisibleMode.Site) : project.PageManager.GetPageByID(((NodeTagWrapper)targetParentNode.Tag).ID));

            bool hasMoved = false;
            // Dropping a node onto one of its own descendants would make the page its own
            // ancestor, so that case is skipped.
            if (IsChildNodeOf(targetParentNode, sourceNode) == false) {
                if (page != null && !page.IsEmpty) {
                    page.ParentPage = newParentPage;
                    // The page is appended after the parent's existing children. For example, if
                    // the highest child position under the new parent is 4, the moved page gets 5.
                    page.OrderPosition = project.PageManager.GetMaxChildPosition(newParentPage) + 1;
                    // Under a project folder the page takes that folder's ID. Under an ordinary
                    // page it inherits that page's ProjectFolderID.
                    page.ProjectFolderID = newParentPage.IsProjectFolder ? newParentPage.ID : newParentPage.ProjectFolderID;

                    page.Store();

                    // A true result from CheckRefreshDynamicChildren makes the code remove the old
                    // node and expand the target instead of moving it. The target's children then
                    // come from the page manager, which already holds the stored move.
                    bool childCheckOk = (CheckRefreshDynamicChildren(targetParentNode) == false);
                    if (childCheckOk) {
                        sourceNode.MoveNodeToNewParent(targetParentNode);

                        // The icon is recomputed because it depends on the page, whose parent and
                        // folder just changed.
                        sourceNode.ImageIndex = TreeImageResourceHelper.GetImageIndex(page);

                        sourceNode.EnsureVisible();
                        ((ExtendedTreeListControl) targetTree).SelectedNode = sourceNode;
                    }
                    else {
                        sourceNode.RemoveNode();


                        targetParentNode.EnsureVisible();
                        ((ExtendedTreeListControl) targetTree).SelectedNode = targetParentNode;
                        if (targetParentNode != null) {
                            targetParentNode.Expanded = true;
                        }
                    }

                    hasMoved = true;
                }


                ((MainForm) NorvoFen.Main.AppHost.MainHost.Instance.ApplicationContext.MainForm).PageUrlLookup.Refill();
            }

            return hasMoved;
        }

        /// <summary>
        /// Selection handling is suppressed so that clearing the nodes neither stores an empty
        /// selection nor touches the external URL node.
        /// </summary>
        public void Clear() {
            IgnoreSelectionChanges = true;
            try {
                Nodes.Clear();
            }
            finally {
                IgnoreSelectionChanges = false;
            }
        }

        /// <summary>
        /// Rebuilds the whole tree for the current project with selection handling suppressed.
        /// selectFirstPage then picks a start node, and OnAfterSelectDelayed is raised once so
        /// delayed listeners see the final selection.
        /// </summary>
        public void Fill(Control myWebsiteHeaderBoxPanel) {
            this._myWebsiteHeaderBoxPanel = myWebsiteHeaderBoxPanel;

            IgnoreSelectionChanges = true;
            try {
                Nodes.Clear();

                populateRoot();
            }
            finally {
                IgnoreSelectionChanges = false;
            }

            // Runs after IgnoreSelectionChanges is reset, so this selection is handled and stored
            // normally.
            selectFirstPage();

            OnAfterSelectDelayed(EventArgs.Empty);
        }

        /// <summary>
        /// Walks at most two levels down along first children. It selects the first node that is a
        /// page or has no tag. If a folder has no children, the folder itself is selected. If the
        /// node two levels down is still not a page, selection falls back to the top node.
        /// </summary>
        private void selectFirstPage() {
            if (Nodes.Any()) {
                var projectNode = Nodes[0];
                var projectTag = (NodeTagWrapper) projectNode.Tag;
                if (projectTag == null || projectTag.NodeType == TreeSelectionMode.Page) {
                    SelectedNode = projectNode;
                }
                else {
                    if (projectNode.Nodes.Any()) {
                        var firstSubNode = projectNode.Nodes[0];
                        var firstSubNodeTag = (NodeTagWrapper) firstSubNode.Tag;
                        if (firstSubNodeTag == null || firstSubNodeTag.NodeType == TreeSelectionMode.Page) {
                            SelectedNode = firstSubNode;
                        }
                        else {
                            if (firstSubNode.Nodes.Any()) {
                                var secondSubNode = firstSubNode.Nodes[0];
                                var firstSubSubTag = (NodeTagWrapper) secondSubNode.Tag;
                                if (firstSubSubTag == null || firstSubSubTag.NodeType == TreeSelectionMode.Page) {
                                    SelectedNode = secondSubNode;
                                }
                                else {
                                    SelectedNode = projectNode;
                                }
                            }
                            else {
                                SelectedNode = firstSubNode;
                            }
                        }
                    }
                    else {
                        SelectedNode = projectNode;
                    }
                }
            }
        }


        /// <summary>
        /// Optional filter keyed by page ID. When it returns true, that page's node is left out by
        /// FillFromOther and by OnRefreshDynamicChildren.
        /// </summary>
        public event OmittableNodeInsertCheckerEvent OmittableNodeInsertChecker;

        /// <summary>
        /// Copies the other tree's top-level nodes with CloneInsertNode, skipping those the filter
        /// rejects. Rejected descendants are then pruned by doCheckFillFromOther. Every copied
        /// top-level node is expanded, and its children too when expandRootChilds is set. Dragging
        /// is switched off while copying.
        /// </summary>
        public void FillFromOther(CorePageTreeControl other, bool expandRootChilds) {
            AllowDragAndDrop = false;
            IgnoreSelectionChanges = true;
            try {
                Nodes.Clear();

                foreach (TreeListNode node in other.Nodes) {
                    if (
                        !(OmittableNodeInsertChecker != null && (node.Tag != null && OmittableNodeInsertChecker(((NodeTagWrapper) node.Tag).ID)))) {
                        TreeListNode child = other.CloneInsertNode(node, this);
                        if (OmittableNodeInsertChecker != null) {
                            doCheckFillFromOther(child);
                        }
                    }

                }

                foreach (TreeListNode node in Nodes) {
                    node.Expanded = true;
                    if (expandRootChilds) {
                        foreach (TreeListNode childNode in node.Nodes) {
                            childNode.Expanded = true;
                        }
                    }
                }
            }
            finally {
                IgnoreSelectionChanges = false;
            }
            AllowDragAndDrop = true;
        }

        /// <summary>
        /// Returns true when the node itself is rejected and leaves its removal to the caller;
        /// otherwise it removes rejected children recursively. Collecting them into a list first
        /// avoids changing node.Nodes while it is being enumerated.
        /// </summary>
        private bool doCheckFillFromOther(TreeListNode node) {
            if (node.Tag != null) {
                if (OmittableNodeInsertChecker != null &&
                    OmittableNodeInsertChecker(((NodeTagWrapper) node.Tag).ID)) {
                    return true;
                }
            }

            // ReSharper disable once PossibleNullReferenceException
            List<TreeListNode> removable = node.Nodes.Where(doCheckFillFromOther).ToList();
            foreach (TreeListNode node1 in removable) {
                node1.RemoveNode();
            }

            return false;
        }

        /// <summary>
        /// Represents a browsed external URL by selecting a single pseudo node. about:blank and
        /// javascript: addresses are ignored. The cache is written after selecting, so it overrides
        /// whatever the selection handler computed and SelectionInfo reports ExternalLink.
        /// </summary>
        public void SelectExternalUrl(string url) {
            if (url.StartsWith("about:blank") || url.StartsWith("javascript:")) {
                return;
            }

            checkAddExternalUrlNode();

            SelectedNode = _externalUrlNode;
            _externalUrlNode.EnsureVisible();
            _cacheForSelectionInfo = new ExtendedPageTreeSelectionInformation(TreeSelectionMode.ExternalLink, _externalUrlNode);
        }

        /// <summary>
        /// The node is created only once and reused while it exists. A null parent makes it a
        /// top-level node, and its tag points back to the node itself.
        /// </summary>
        private void checkAddExternalUrlNode() {
            if (_externalUrlNode == null) {
                _externalUrlNode = this.CreateNewNode(null, Properties.Resources.ExternalPage, TreeImageResourceHelper.IndexOfKey(TreeImageResourceHelper.MainImageList, "page-url"), new NodeTagWrapper { NodeType = TreeSelectionMode.ExternalLink, ID = 99999999 });
                ((NodeTagWrapper) _externalUrlNode.Tag).ConnectedNode = _externalUrlNode;
            }
        }

        private void checkRemoveExternalUrlNode() {
            // Nothing is removed while the control is disposed, has no window handle, or is inside
            // a bulk node change.
            if (IsDisposed || !IsHandleCreated || IgnoreSelectionChanges) {
                return;
            }

            // The node is only removed when some other node is selected, so re-selecting the
            // external URL keeps it.
            if (_externalUrlNode != null && _externalUrlNode != SelectedNode) {
                // Muss es geben, sonst gibt es einen Child-Control-Exception unten, wenn die
                // fliegende CorePageExternalUrlControl-Control "abgeballert" wird.
                Application.DoEvents();
                Application.DoEvents();
                Application.DoEvents();

                _externalUrlNode.RemoveNode();
                // Clearing the field makes the next SelectExternalUrl create a fresh node.
                _externalUrlNode = null;
            }
        }

        public void ForceSelectionChangedCurrentSelection() {
            // Nothing to do
        }

        /// <summary>
        /// Expands the tree along the page's ancestor path, loading dynamic children level by
        /// level. It then searches for the page downward from the deepest node reached, including
        /// that node's siblings. Returns true when the page was found and selected, and false for
        /// IDs of 0 or less, the page already selected, or no path. The external URL node check
        /// runs on every path.
        /// </summary>
        public bool SelectPage(PageSelectInformation information) {
            if (information.PageID > 0 && information.PageID != SelectedPageID) {

                try {
                    IList<WebPage> pathToRoot = NorvoFen.Main.AppHost.MainHost.Instance.WebProject.PageManager.GetPathToRootPagesIgnoreProjectFolders(information.PageID);
                    if (pathToRoot != null) {
                        TreeListNode step = null;
                        int idx;
                        switch (RootMode) {
                            case TreeRootMode.Simplified:
                                // Simplified mode starts at the second path entry, because its
                                // top-level nodes are the first project folder's children (see
                                // populateRoot). Other modes start at the first entry.
                                idx = 1;
                                break;
                            case TreeRootMode.SimplifiedMultipleProjectFolders:
                                idx = 0;
                                break;
                            case TreeRootMode.Normal:
                                idx = 0;
                                break;
                            default:
                                throw new ArgumentOutOfRangeException();
                        }

                        // Each level is looked up under the previous level's node through the
                        // hint. A null result resets the hint, so the next level searches the
                        // whole tree.
                        for (int i = idx; i < pathToRoot.Count; i++) {
                            WebPage page = pathToRoot[i];
                            TreeListNode node = GetNodeByPage(page, step);
                            CheckRefreshDynamicChildren(node);
                            step = node;
                        }

                        // When no level was found, the search starts at the first top-level node.
                        if (step == null) {
                            step = Nodes[0];
                        }

                        return selectPageByIDHelper(information, step);
                    }
                }
                finally {
                    // Runs for both returns inside the try block. The flag must be cleared first,
                    // or checkRemoveExternalUrlNode would exit early.
                    IgnoreSelectionChanges = false; // DO NOT RETURN HERE!
                    checkRemoveExternalUrlNode();
                }
            }
            else {
                checkRemoveExternalUrlNode();
            }

            return false;
        }

        /// <summary>
        /// Refreshes the node caption and both icons from the page. Throws ZpMainException when the
        /// node's tag ID differs from page.ID; the caption and images are already assigned by then.
        /// </summary>
        public void UpdateChildPage(TreeListNode treeNode, WebPage page) {
            treeNode[0] = makePageName(page);
            treeNode.ImageIndex = treeNode.SelectImageIndex = TreeImageResourceHelper.GetImageIndex(page);
            if (((NodeTagWrapper) treeNode.Tag).ID != page.ID) {
                throw new ZpMainException(string.Format("The tree node page ID ({0}) must be the same as the page ID ({1}) to update.", ((NodeTagWrapper) treeNode.Tag).ID, page.ID));
            }
        }

        /// <summary>
        /// Adds a node for the page under the parent, or at top level when the parent is null.
        /// External forwarders get ForwarderPage as their node type. ConnectedNode points back to
        /// the node so OnDragDrop can later update its image, and the main form's URL lookup is
        /// told about the new page.
        /// </summary>
        public TreeListNode InsertChildPage(TreeListNode parentTreeNode, IWebPage page) {
            TreeListNode node = this.CreateNewNode(parentTreeNode, makePageName(page), new NodeTagWrapper { NodeType = (page.Type == PageType.ExternalForwarder ? TreeSelectionMode.ForwarderPage : TreeSelectionMode.Page), ID = page.ID });
            ((NodeTagWrapper) node.Tag).ConnectedNode = node;
            node.ImageIndex = node.SelectImageIndex = TreeImageResourceHelper.GetImageIndex(page);
            ((MainForm) NorvoFen.Main.AppHost.MainHost.Instance.ApplicationContext.MainForm).PageUrlLookup.NotifyNewPageAdded(page.ID);

            return node;
        }

        /// <summary>
        /// Builds the node caption from the global "pageTree.nameFormat" attribute. External
        /// forwarders and an empty format use the plain name. For example, the format "{ID} -
        /// {Name}" for page 12 named "Home" gives "12 - Home".
        /// </summary>
        private static string makePageName(IWebPage page) {
            if (page.Type == PageType.ExternalForwarder) {
                return page.Name;
            }

            string nameFormat = page.WebProject.AttributeManager.GetGlobalAttribute("pageTree.nameFormat", "", true, true);
            if (string.IsNullOrEmpty(nameFormat)) {
                return page.Name;
            }

            string result = nameFormat;

            // Placeholder values come from the full WebPage fetched by ID, not from the IWebPage
            // passed in.
            WebPage fullPage = page.WebProject.PageManager.GetPageByID(page.ID);
            result = checkReplacePageNamePlaceholder(result, "{Name}", () => {
                return fullPage.Name;
            });
            result = checkReplacePageNamePlaceholder(result, "{ID}", () => {
                return fullPage.ID.ToString(CultureInfo.InvariantCulture);
            });
            result = checkReplacePageNamePlaceholder(result, "{Title}", () => {
                return fullPage.Title;
            });
            result = checkReplacePageNamePlaceholder(result, "{NameOrTitle}", () => {
                return fullPage.TitleOrName;
            });
            result = checkReplacePageNamePlaceholder(result, "{FileName}", () => {
                return fullPage.FileName;
            });
            // Joins the page's virtual folder path with its undecorated output file name for the
            // current layout. This is only evaluated when the format contains {CompletePath}.
            result = checkReplacePageNamePlaceholder(result, "{CompletePath}", () => {
                Layout targetLayout = NorvoFen.Main.AppHost.MainHost.Instance.WebProject.GetLayout(false);
                string fileName = WebPageManager.GetUndecoratedPageOutputFileName(fullPage, targetLayout);
                string folderPath = NorvoFen.Main.AppHost.MainHost.Instance.WebProject.PageManager.GetVirtualPageFolderPath(fullPage.ProjectFolder, fullPage.RootFolderName, fullPage.FolderName);
                return ZlpPathHelper.CombineVirtual(folderPath, fileName);
            });

            return result;
        }

        private delegate string GetPageValue();

        /// <summary>
        /// getPageValue is only invoked when the placeholder occurs, and Replace then substitutes
        /// every occurrence.
        /// </summary>
        private static string checkReplacePageNamePlaceholder(string result, string name, GetPageValue getPageValue) {
            return !result.Contains(name) ? result : result.Replace(name, getPageValue());
        }

        /// <summary>
        /// A null or empty page maps to the first top-level node. With a hint the traversal starts
        /// from hintParentNode. Returns null when no node has the page's ID.
        /// </summary>
        public TreeListNode GetNodeByPage(WebPage page, TreeListNode hintParentNode = null) {
            if (page == null || page.IsEmpty) {
                return Nodes[0];
            }

            var finfo = new RecurseFindInfo { PageID = page.ID };
            if (hintParentNode == null)
                Traverse(this, finfo);
            else Traverse(hintParentNode, this, finfo);

            return finfo.FoundItem;
        }

        /// <summary>
        /// Deletes the page in a background worker. A progress window appears only when the work
        /// takes longer than the default delay. The page ID is captured up front so the worker does
        /// not read the node. The node is removed only after the deletion succeeds without
        /// cancellation.
        /// </summary>
        public void Delete(TreeListNode selectedNode) {
            var nodeTag = (NodeTagWrapper)selectedNode.Tag;
            var pageId = nodeTag.ID;

            var longProgressParameters = new BackgroundWorkerLongProgressGuiParameters {
                OwnerForm = this,
                ShowIfWorksLongerThan = BackgroundWorkerLongProgressGuiParameters.DefaultShowDelay,
                Worker = delegate (object s, DoWorkEventArgs args) {
                    // Applies the application culture to the worker thread.
                    NorvoFen.Main.AppHost.MainHost.Instance.ApplyCulture();

                    try {
                        var project = NorvoFen.Main.AppHost.MainHost.Instance.WebProject;
                        var page = project.PageManager.GetPageByID(pageId);

                        var notifier = new RecyclerItemDeletionNotifier(project);
                        // The recycler is notified before the page is deleted.
                        notifier.NotifyAboutToDelete(page, true);

                        page.Delete();
                    }
                    catch (OperationCanceledException) {
                        // NOTE: Don't throw
                    }
                    catch (Exception ex) {
                        // Cancellation in any form is swallowed. Other errors propagate to
                        // RunWorkerCompleted.
                        if (!CancelHelper.IsOperationCanceledException(ex)) {
                            throw;
                        }
                    }
                },
                RunWorkerCompleted = delegate (object s, RunWorkerCompletedEventArgs args) {
                    if (args != null) {
                        // Non-cancellation errors are rethrown in the completion callback, and the
                        // node is then left in place.
                        if (args.Error != null && !CancelHelper.IsOperationCanceledException(args.Error)) {
                            throw args.Error;
                        }

                        if (args.Error == null && !args.Cancelled) {
                            selectedNode.RemoveNode();
                        }
                    }
                },
                Text = "Löschen…",
                CancellationMode = ProgressCancellationMode.UserCancellable,
            };
            using (new BackgroundWorkerLongProgressGui(longProgressParameters)) {
                // Nothing to do.
            }
        }

        /// <summary>
        /// Without a selection the cache holds a None entry. Otherwise the type and ID come from
        /// the node's tag, which must then be a NodeTagWrapper.
        /// </summary>
        private void CalculateSelectionInfo() {
            var node = SelectedNode;
            if (node == null) {
                _cacheForSelectionInfo = new ExtendedPageTreeSelectionInformation(TreeSelectionMode.None, null);
                return;
            }

            var selectedTag = (NodeTagWrapper) node.Tag;

            _cacheForSelectionInfo = new ExtendedPageTreeSelectionInformation(selectedTag.NodeType, selectedTag.ID, node);
        }

        /// <summary>
        /// Builds the top level according to RootMode. Normal mode has a Root node titled with the
        /// site title and the project folders beneath it. SimplifiedMultipleProjectFolders lists
        /// the folders at top level, and Simplified lists the only folder's child pages at top
        /// level. Nodes with children get a dummy child that is filled on first expansion.
        /// </summary>
        private void populateRoot() {
            AllowDragAndDrop = true;

            WebProject web = NorvoFen.Main.AppHost.MainHost.Instance.WebProject;
            List<IWebPage> projectFolders = web.PageManager.GetAllVisualPageInfoProjectFolders();
            TreeListNode siteNode;
            // With no project folders, Normal mode is used even when the simplified setting is on.
            if (web.SettingsGeneral.UseSimplifiedMainTree && projectFolders.Count > 0) {
                RootMode = projectFolders.Count == 1 ? TreeRootMode.Simplified : TreeRootMode.SimplifiedMultipleProjectFolders;
                siteNode = null;
            }
            else {
                RootMode = TreeRootMode.Normal;
                siteNode = this.CreateNewNode(null, web.SettingsGeneral.Title, TreeImageResourceHelper.IndexOfKey(TreeImageResourceHelper.MainImageList, "root"), new NodeTagWrapper { NodeType = TreeSelectionMode.Root, ID = 0 });
                ((NodeTagWrapper) siteNode.Tag).ConnectedNode = siteNode;
            }

            if (RootMode == TreeRootMode.SimplifiedMultipleProjectFolders ||
                RootMode == TreeRootMode.Normal) {
                _myWebsiteHeaderBoxPanel.Text = Properties.Resources.CorePageTreeControlNew_populateRoot_My_website;
                foreach (IWebPage page in projectFolders) {
                    // With siteNode null, the folder nodes become top-level nodes and use the
                    // "root" icon instead of their own.
                    TreeListNode node = this.CreateNewNode(siteNode,
                                                      page.Name,
                                                      TreeImageResourceHelper.IndexOfKey(TreeImageResourceHelper.MainImageList,
                                                                                         (siteNode == null ? "root" : TreeImageResourceHelper.GetImageKey(page))),
                        new NodeTagWrapper { NodeType = TreeSelectionMode.ProjectFolder, ID = page.ID });
                    ((NodeTagWrapper) node.Tag).ConnectedNode = node;

                    // The dummy child gives the node an expand button without loading its pages.
                    // OnRefreshDynamicChildren fills in the real children later.
                    var visualPageInfo = page as VisualPageInfo;
                    if (visualPageInfo?.HasChildPages == true) {
                        AddDynamicChildDummyNode(node);
                    }
                }
            }
            else if (RootMode == TreeRootMode.Simplified) {
                _myWebsiteHeaderBoxPanel.Text = web.SettingsGeneral.Title;
                if (projectFolders.Count > 0) {
                    IWebPage projectFolder = projectFolders[0];
                    IEnumerable<IWebPage> children = NorvoFen.Main.AppHost.MainHost.Instance.WebProject.PageManager.GetVisualPageInfosByParentID(projectFolder.ID);
                    foreach (IWebPage child in children) {
                        TreeListNode node = this.CreateNewNode(null,
                                                          makePageName(child),
                                                          TreeImageResourceHelper.GetImageIndex(child),
                                                          new NodeTagWrapper {
                                                              NodeType = TreeSelectionMode.Page,
                                                              ID = child.ID
                                                          });
                        ((NodeTagWrapper) node.Tag).ConnectedNode = node;

                        var visualPageInfo = child as VisualPageInfo;
                        if (visualPageInfo?.HasChildPages == true) {
                            AddDynamicChildDummyNode(node);
                        }
                    }
                }
            }
            else {
                throw new ArgumentOutOfRangeException();
            }

            // Picks a start node. Under a Root node it is the first child of the first project
            // folder, expanded, or the folder itself if empty. Under a top-level folder it is the
            // folder's first child; otherwise it is the first node itself. selectFirstPage in Fill
            // may later override this choice.
            if (Nodes.Count > 0) {
                var root = Nodes[0];
                TreeSelectionMode selectionMode = ((NodeTagWrapper) root.Tag).NodeType;
                root.Expanded = true;
                TreeListNode selectedNode;
                if (selectionMode == TreeSelectionMode.Root && root.Nodes.Count > 0) {
                    TreeListNode firstNode = root.Nodes[0];
                    var rootNodes = firstNode.Nodes;
                    if (rootNodes.Count > 0) {
                        selectedNode = rootNodes[0];
                        selectedNode.Expanded = true;
                    }
                    else {
                        selectedNode = firstNode;
                    }
                }
                else if (selectionMode == TreeSelectionMode.ProjectFolder && root.Nodes.Count > 0) {
                    selectedNode = root.Nodes[0];
                    selectedNode.Expanded = true;
                }
                else {
                    selectedNode = root;
                }
                SelectedNode = selectedNode;
            }

            // Root lines are only shown in the simplified modes, where several nodes sit at top
            // level. Normal mode has the single Root node.
            switch (RootMode) {
                case TreeRootMode.Simplified:
                    OptionsView.ShowRoot = true;
                    break;
                case TreeRootMode.SimplifiedMultipleProjectFolders:
                    OptionsView.ShowRoot = true;
                    break;
                case TreeRootMode.Normal:
                    OptionsView.ShowRoot = false;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Cancels the one expand or collapse caused by a double-click, then resets the flag so
        /// later clicks behave normally.
        /// </summary>
        private void protectDoubleClickOnNode(BeforeExpandEventArgs e) {
            if (WasDoubleClick == true) {
                e.CanExpand = false;
                WasDoubleClick = false;
            }
        }
        private void protectDoubleClickOnNode(BeforeCollapseEventArgs e) {
            if (WasDoubleClick == true) {
                e.CanCollapse = false;
                WasDoubleClick = false;
            }
        }

        /// <summary>
        /// Returns 0 for a null node or a node without a tag.
        /// </summary>
        internal int GetPageIDForNode(TreeListNode node) {
            var tag = (NodeTagWrapper) node?.Tag;
            // ReSharper disable once PossibleNullReferenceException
            return tag != null ? tag.ID : 0;
        }

        /// <summary>
        /// Fills a node's children from the page manager by parent ID, skipping pages rejected by
        /// the filter. Each child that has children of its own gets a dummy node, so loading goes
        /// one level per expansion.
        /// </summary>
        protected override void OnRefreshDynamicChildren(RefreshExtendedTreeDynamicChildrenEventArgs args) {
            base.OnRefreshDynamicChildren(args);

            var children = NorvoFen.Main.AppHost.MainHost.Instance.WebProject.PageManager.GetVisualPageInfosByParentID(((NodeTagWrapper) args.Node.Tag).ID);
            foreach (IWebPage child in children) {
                bool omit = OmittableNodeInsertChecker != null && OmittableNodeInsertChecker(child.ID);
                if (!omit) {
                    TreeListNode newNode = InsertChildPage(args.Node, child);

                    var visualPageInfo = child as VisualPageInfo;
                    if (visualPageInfo?.HasChildPages == true) {
                        AddDynamicChildDummyNode(newNode);
                    }
                }
            }
        }

        /// <summary>
        /// Depth-first search over the node, its descendants and its following siblings. A sibling
        /// without a NodeTagWrapper tag ends the scan of that level. On a match it focuses the
        /// control, selects the node and optionally shows the locus effect.
        /// </summary>
        private bool selectPageByIDHelper(PageSelectInformation information, TreeListNode node) {
            for (; node?.Tag is NodeTagWrapper; node = node.NextNode) {
                var tag = (NodeTagWrapper) node.Tag;
                int id = tag.ID;
                if (information.PageID == id) {
                    Focus();

                    SelectedNode = node;
                    if (information.ShowLocusEffect) {
                        doShowLocusEffect(node);
                    }

                    return true;
                }

                if (node.Nodes.Count > 0 && selectPageByIDHelper(information, node.Nodes[0])) {
                    return true;
                }
            }
            return false;
        }

        private void doShowLocusEffect(TreeListNode treeNode) {
            Rectangle bounds = ((GraphicsInfoArgs)ViewInfo.RowsInfo[treeNode]).Bounds;
            // The centre of the node's row is converted to screen coordinates. For example, bounds
            // at (10, 40) with size 200×20 give the client point (110, 50).
            Point point = new Point(bounds.Left + bounds.Width/2, bounds.Top + bounds.Height/2);
            point = treeNode.TreeList.PointToScreen(point);
            NorvoFen.Main.Main.AreaSection.General.LocusEffectsHelper.ShowLocusEffect(FindForm(), point, NorvoFen.Main.Main.AreaSection.General.LocusEffectsHelper.TreeListLocusEffect);
        }

        /// <summary>
        /// Moves the node one step among its siblings; a single sibling is left alone. The move
        /// runs inside an edit access check on the page. Afterwards every sibling is renumbered
        /// 0..n-1 in tree order, and only pages whose position changed are stored. For example,
        /// moving C up in A(0), B(1), C(2) gives A, C, B, so C gets 1 and B gets 2.
        /// </summary>
        public void DoMovePage(TreeListNode treeNode, MoveDirection direction) {
            if (treeNode == null) {
                throw new ArgumentNullException("treeNode", "The tree node to move is NULL but must be non-NULL.");
            }

            TreeListNodes parentList = treeNode.ParentNode == null ? treeNode.TreeList.Nodes : treeNode.ParentNode.Nodes;
            if (parentList.Count > 1) {
                int movingPageID = ((NodeTagWrapper)treeNode.Tag).ID;
                WebPage page = NorvoFen.Main.AppHost.MainHost.Instance.WebProject.PageManager.GetPageByID(movingPageID);
                using (NorvoFen.Main.AppHost.MainHost.Instance.WebProject.AccessControlCentral.Check(AccessOperation.Edit, page)) {
                    switch (direction) {
                        case MoveDirection.Up:
                            MoveItemUpByOne(treeNode);
                            break;
                        case MoveDirection.Down:
                            MoveItemDownByOne(treeNode);
                            break;
                        default:
                            throw new ArgumentOutOfRangeException("direction");
                    }

                    var modifiedPages = new List<WebPage>();
                    // The moving page's ID is listed first and added again if its position
                    // changed, so it may appear twice.
                    var modifiedPageIDs = new List<int>{movingPageID};
                    int orderPos = 0;
                    foreach (TreeListNode treeListNode in parentList) {
                        WebPage itemPage = NorvoFen.Main.AppHost.MainHost.Instance.WebProject.PageManager.GetPageByID(((NodeTagWrapper) treeListNode.Tag).ID);
                        if (itemPage.OrderPosition != orderPos) {
                            itemPage.OrderPosition = orderPos;
                            modifiedPages.Add(itemPage);
                            modifiedPageIDs.Add(itemPage.ID);
                        }

                        orderPos++;
                    }

                    orderPos = 0;
                    foreach (WebPage modifiedPage in modifiedPages) {
                        // Only the last store gets a callback that rebuilds the current page on
                        // the UI thread. If no position changed, no build command runs.
                        if (orderPos == modifiedPages.Count - 1) {
                            modifiedPage.StoreOrderPosition(new OrderPositionStoreInformation {
                                PostExecuteCallback = new ThreadQueuePostExecuteCallback(delegate(ThreadQueuePostExecuteCallbackParameters _) {
                                    this.SyncOrAsyncInvoke(AsyncMode.Synchronous, () => {
                                        UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteCurrentPage, new UICommandArgs().SetValue("page", page));
                                    });
                                }),
                                AsynchronousMode = AsynchronousMode.AsynchronousPostExecute,
                                UserValue = StoreInformation.All,
                            });
                        }
                        else {
                            modifiedPage.StoreOrderPosition(new OrderPositionStoreInformation {
                                AsynchronousMode = AsynchronousMode.AsynchronousPostExecute,
                                UserValue = StoreInformation.All,
                            });
                        }

                        orderPos++;
                    }

                    ((MainForm) NorvoFen.Main.AppHost.MainHost.Instance.ApplicationContext.MainForm).PageUrlLookup.NotifyPageMoved(modifiedPageIDs.ToArray());

                    // Don't change SelectedNode in between order handling, because it resets the order auto set
                    ((ExtendedTreeListControl) treeNode.TreeList).SelectedNode = treeNode;
                }
            }
        }

        /// <summary>
        /// Saves the selected node's path in the user's dynamic project settings under a key built
        /// from the control's Name. Skipped during bulk changes or when there is no path.
        /// </summary>
        public void StoreCurrentPageSelection() {
            if (IgnoreSelectionChanges) {
                return;
            }
            string[] path = CurrentSelectedNodePath;
            if (path != null) {
                PersistanceHelper.SerializeValue(NorvoFen.Main.AppHost.MainHost.Instance.WebProject.SettingsDynamicUser, Name + ".PageTreeUserControl.SelectedNodePath", path);
            }
        }

        private void CorePageTreeControlNew_BeforeExpand(object sender, BeforeExpandEventArgs e) {
            protectDoubleClickOnNode(e);
        }

        /// <summary>
        /// The Root node cannot be collapsed in Normal mode. A Root node in any other mode throws,
        /// since populateRoot only creates one in Normal mode. Project folders collapse in every
        /// mode, and other node types keep the result of protectDoubleClickOnNode.
        /// </summary>
        private void CorePageTreeControlNew_BeforeCollapse(object sender, BeforeCollapseEventArgs e) {
            protectDoubleClickOnNode(e);

            TreeSelectionMode mode = ((NodeTagWrapper) e.Node.Tag).NodeType;
            switch (mode) {
                case TreeSelectionMode.Root:
                    TreeRootMode treeRootMode = RootMode;
                    if (treeRootMode == TreeRootMode.Normal) {
                        e.CanCollapse = false;
                    }
                    else {
                        throw new ArgumentOutOfRangeException(string.Format("RootMode: '{0}'.", RootMode));
                    }
                    break;
                case TreeSelectionMode.ProjectFolder:
                    switch (RootMode) {
                        case TreeRootMode.Simplified:
                            e.CanCollapse = true;
                            break;
                        case TreeRootMode.SimplifiedMultipleProjectFolders:
                            e.CanCollapse = true;
                            break;
                        case TreeRootMode.Normal:
                            e.CanCollapse = true;
                            break;
                        default:
                            throw new ArgumentOutOfRangeException(string.Format("RootMode: '{0}'.", RootMode));
                    }
                    break;
            }
        }

        /// <summary>
        /// Counterpart of OnAfterSelect. Only the override matching UseDelayedAfterSelect runs
        /// handleAfterSelect.
        /// </summary>
        protected override void OnAfterSelectDelayed(EventArgs args) {
            if (UseDelayedAfterSelect) {
                handleAfterSelect();
            }

            base.OnAfterSelectDelayed(args);
        }

        /// <summary>
        /// SelectionInfo is recomputed on every selection. Persisting the path and removing the
        /// external URL node are skipped in simple mode.
        /// </summary>
        private void handleAfterSelect() {
            CalculateSelectionInfo();

            if (IsSimpleMode == false) {
                StoreCurrentPageSelection();
                checkRemoveExternalUrlNode();
            }
        }

        protected override void OnAfterSelect(EventArgs args) {
            if (UseDelayedAfterSelect == false) {
                handleAfterSelect();
            }

            base.OnAfterSelect(args);
        }

        /// <summary>
        /// On a right-click without modifier keys while the tree is idle, the node under the cursor
        /// is selected if a row part was hit. Then a menu is requested from
        /// ContextPopupMenuShowNeedMenu and shown at the mouse. A menu is requested even when empty
        /// space was clicked.
        /// </summary>
        private void CorePageTreeControlNew_MouseUp(object sender, MouseEventArgs e) {
            TreeList treeList = (TreeList) sender;
            if (e.Button == MouseButtons.Right && ModifierKeys == Keys.None && treeList.State == TreeListState.Regular) {
                Point clientPoint = treeList.PointToClient(Control.MousePosition);
                TreeListHitInfo hitInfo = treeList.CalcHitInfo(clientPoint);
                switch (hitInfo.HitInfoType) {
                    case HitInfoType.Row:
                    case HitInfoType.Button:
                    case HitInfoType.StateImage:
                    case HitInfoType.SelectImage:
                    case HitInfoType.Cell:
                        if (hitInfo.Node != null) {
                            SelectedNode = hitInfo.Node;
                        }
                        break;
                }

                PopupMenu popupMenu = getContextPopupMenuToShow();
                if (popupMenu != null) {
                    popupMenu.ShowPopup(Control.MousePosition);
                }
            }
        }

        public event EventHandler<ContextPopupMenuShowEventArgs> ContextPopupMenuShowNeedMenu;
        /// <summary>
        /// Returns null when nobody subscribes. With several handlers, the last one to set
        /// PopupMenu wins.
        /// </summary>
        private PopupMenu getContextPopupMenuToShow() {
            var eventHandler = ContextPopupMenuShowNeedMenu;
            if (eventHandler == null) {
                return null;
            }

            ContextPopupMenuShowEventArgs args = new ContextPopupMenuShowEventArgs();
            eventHandler(this, args);
            return args.PopupMenu;
        }

        /// <summary>
        /// Left collapses an expanded node or moves focus to the parent. Right expands a collapsed
        /// node or focuses its first child. Handled is set only for expand and collapse, so focus
        /// moves still reach the default key handling.
        /// </summary>
        private void CorePageTreeControlNew_KeyDown(object sender, KeyEventArgs e) {
            TreeListNode node = FocusedNode;
            if (node != null) {
                Keys keyData = e.KeyData;
                switch (keyData) {
                    case Keys.Left:
                        if (node.Expanded) {
                            node.Expanded = false;
                            e.Handled = true;
                        }
                        else {
                            TreeListNode parent = node.ParentNode;
                            if (parent != null) {
                                FocusedNode = parent;
                            }
                        }
                        break;
                    case Keys.Right:
                        if (node.Expanded) {
                            if (node.HasChildren) {
                                FocusedNode = node.Nodes[0];
                            }
                        }
                        else {
                            node.Expanded = true;
                            e.Handled = true;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// In Simplified mode there is no folder node at top level, so a top-level parent means the
        /// first active project folder, wrapped for the base class. In other modes a null parent
        /// yields null.
        /// </summary>
        protected override IExtendedTreeHierarchy GetParentHierarchyItem(TreeListNode newParentNode) {
            if (newParentNode == null) {
                if (RootMode == TreeRootMode.Simplified) {
                    return new ExtendedTreeHierarchyWrapper(NorvoFen.Main.AppHost.MainHost.Instance.WebProject.PageManager.GetFirstProjectFolder(PageActiveMode.Active, PageVisibleMode.Site));
                }

                return null;
            }

            return base.GetParentHierarchyItem(newParentNode);
        }

    }
}
