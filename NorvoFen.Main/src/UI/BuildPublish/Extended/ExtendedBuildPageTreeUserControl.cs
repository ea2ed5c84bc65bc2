/*
 * Shows a checkbox tree of pages, copied from the main window's page tree, and lets the user pick
 * which pages to build. Checking or unchecking a node applies that state to the node and its whole
 * subtree. A context menu marks the selected page and its subtree as dirty or clean. All of these
 * marks are held in a BuildPageDirtyInMemoryManager that PageDirtyManager creates on first use.
 * That creation throws unless Initialize or InitializeSimple has run first. Three traverser
 * classes do the subtree walks, and each bulk change ends in OnStateChanged, which raises
 * StateChanged and refreshes the enabled state of the menu items.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NorvoFen.Main.Code;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.UI.Main.MainWindow;
using NorvoFen.Main.UI.Main.PageSection;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using SolsaRel.General.ExtendedTree;
using NorvoFen.RuntimeBase.Collections;
using SolsaRel.General.Base;

namespace NorvoFen.Main.UI.BuildPublish.Extended
{
    public class ExtendedBuildPageTreeUserControl : DevExpressXtraUserControlBase
    {
        /// <summary>
        /// Resets how every node looks after the tree is filled. A page node takes its check state
        /// and colour from the manager, and any other node (or one with no tag) is unbolded, given
        /// the default colour and unchecked. The walk always continues into children.
        /// </summary>
        private class InitializingTreeTraverser : IExtendedTreeTraverser
        {
            private readonly ExtendedBuildPageTreeUserControl _parent;

            public InitializingTreeTraverser(ExtendedBuildPageTreeUserControl parent)
            {
                _parent = parent;
            }

            public void TraverseNode(ExtendedTreeTraverseInfo info)
            {
                // The node must belong to a CorePageTreeControlNew, or this cast throws
                // InvalidCastException.
                CorePageTreeControlNew treeControl = (CorePageTreeControlNew)info.Node.TreeList;

                NodeTagWrapper wrapper = (NodeTagWrapper)info.Node.Tag;
                if (wrapper != null &&
                    wrapper.NodeType == TreeSelectionMode.Page)
                {
                    // This reads PageDirtyManager, so the initialized flag must already be set,
                    // which is why Initialize calls InitializeSimple before traversing.
                    _parent.updateNodeVisualStyle(info.Node);
                }
                else
                {
                    treeControl.SetNodeBold(info.Node, false);
                    treeControl.SetNodeForeColor(info.Node, Color.Empty);
                    info.Node.CheckState = CheckState.Unchecked;
                }
                info.TreeTraversalContinueType = ExtendedTreeTraversalContinueType.TraverseInto;
            }
        }

        /// <summary>
        /// Applies one check state across a subtree. Page nodes that it changes are also marked to
        /// build (any state but Unchecked) or not to build (Unchecked) in the manager.
        /// </summary>
        class CheckStateTreeTraverser : IExtendedTreeTraverser
        {
            private readonly ExtendedBuildPageTreeUserControl _parent;
            private readonly CheckState _checkState;
            private readonly IntCollection _compareAgainsPageIDs;

            public CheckStateTreeTraverser(ExtendedBuildPageTreeUserControl parent, CheckState checkState, IntCollection compareAgainsPageIDs)
            {
                _parent = parent;
                _checkState = checkState;
                _compareAgainsPageIDs = compareAgainsPageIDs;
            }

            public void TraverseNode(ExtendedTreeTraverseInfo info)
            {
                CorePageTreeControlNew treeControl = _parent.pageTreeView;

                NodeTagWrapper wrapper = (NodeTagWrapper)info.Node.Tag;

                bool shouldSetThis = false;
                // With a null or empty ID list every visited node is set. Otherwise only matching
                // nodes are set: with IDs {5, 7}, node 5 is checked, node 6 is left alone, and the
                // walk still descends into node 6's children.
                if (IntCollection.IsNullOrEmpty(_compareAgainsPageIDs))
                {
                    info.Node.CheckState = _checkState;
                    shouldSetThis = true;
                }
                else
                {
                    if (wrapper != null && _compareAgainsPageIDs.Contains(wrapper.ID))
                    {
                        info.Node.CheckState = _checkState;
                        shouldSetThis = true;
                    }
                }
                if (shouldSetThis && wrapper != null &&
                    wrapper.NodeType == TreeSelectionMode.Page)
                {
                    BuildPageDirtyInMemoryManager pageDirtyManager = _parent.PageDirtyManager;

                    // on check set this this page to Always Build status
                    if (_checkState == CheckState.Unchecked)
                        pageDirtyManager.MarkPageAsNotToBuild(wrapper.ID);
                    else
                        pageDirtyManager.MarkPageAsToBuild(wrapper.ID);
                }
                // This runs for every visited node, whether or not its state was changed.
                treeControl.CheckRefreshDynamicChildren(info.Node);

                info.TreeTraversalContinueType = ExtendedTreeTraversalContinueType.TraverseInto;
            }
        }

        /// <summary>
        /// Marks every node in a subtree clean (unchecked) or dirty (checked) and recolours it. It
        /// expects each node to carry a NodeTagWrapper and passes each ID to the manager without
        /// testing the node type. Unlike the check traverser, it does not touch the to-build marks.
        /// </summary>
        class DirtyStateTreeTraverser : IExtendedTreeTraverser
        {
            private readonly ExtendedBuildPageTreeUserControl _parent;
            private readonly PageBuildState _buildState;

            public DirtyStateTreeTraverser(ExtendedBuildPageTreeUserControl parent, PageBuildState buildState)
            {
                _parent = parent;
                _buildState = buildState;
            }

            public void TraverseNode(ExtendedTreeTraverseInfo info)
            {
                CorePageTreeControlNew treeControl = _parent.pageTreeView;
                BuildPageDirtyInMemoryManager pageDirtyManager = _parent.PageDirtyManager;
                NodeTagWrapper wrapper = (NodeTagWrapper)info.Node.Tag;

                // Any build state other than Clean takes the dirty branch.
                if (_buildState == PageBuildState.Clean)   // wants clean
                {
                    pageDirtyManager.MarkPageAsClean(wrapper.ID);
                    info.Node.CheckState = CheckState.Unchecked;
                }
                else                                     // wants dirty
                {
                    pageDirtyManager.MarkPageAsDirty(wrapper.ID);
                    info.Node.CheckState = CheckState.Checked;
                }
                _parent.updateNodeVisualStyleColor(info.Node);
                treeControl.CheckRefreshDynamicChildren(info.Node);
                info.TreeTraversalContinueType = ExtendedTreeTraversalContinueType.TraverseInto;
            }
        }


        #region Fields

        /// <summary>
        /// Fore colour for pages found in the manager's dirty list. Color.Empty is used otherwise
        /// to restore the default colour.
        /// </summary>
        private static readonly Color DirtyColor = Color.OrangeRed;
        private System.ComponentModel.IContainer components;
        private CorePageTreeControlNew pageTreeView;
        private ContextMenuStrip pagesContextMenuStrip;
        private ToolStripMenuItem markPageAndAllChildPagesAsDirtyToolStripMenuItem;
        private ToolStripMenuItem markPageAndAllChildPagesAsCleanToolStripMenuItem;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        /// <summary>
        /// Backing delegate for StateChanged, swapped atomically by the event accessors.
        /// </summary>
        private EventHandler StateChangedEvent;

        /// <summary>
        /// Created lazily by PageDirtyManager and kept for the life of the control.
        /// </summary>
        private BuildPageDirtyInMemoryManager _pageDirtyManager;
        /// <summary>
        /// Set by InitializeSimple and Initialize and never cleared. It only gates the first
        /// creation of the manager.
        /// </summary>
        private bool _isInitialized;
        /// <summary>
        /// Captured once in Initialize and read by the omission checker delegate, so later changes
        /// to page activity are not seen until Initialize runs again.
        /// </summary>
        private IntCollection _inactivePageIDs;

        #endregion

        #region "Constructor/Dispose"
        /// <summary>
        /// The components container also owns the context menu strip, which was created with it, so
        /// disposing the container disposes the menu.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Auto-check of children and parents is turned off here, so propagation to a subtree
        /// happens only through this control's own check handler and traversers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExtendedBuildPageTreeUserControl));
            this.pageTreeView = new NorvoFen.Main.UI.Main.PageSection.CorePageTreeControlNew();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.pagesContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.markPageAndAllChildPagesAsDirtyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.markPageAndAllChildPagesAsCleanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.pageTreeView)).BeginInit();
            this.pagesContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // pageTreeView
            // 
            this.pageTreeView.AutoCheckChilds = false;
            this.pageTreeView.AutoCheckParents = false;
            this.pageTreeView.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1});
            this.pageTreeView.ContextMenuStrip = this.pagesContextMenuStrip;
            resources.ApplyResources(this.pageTreeView, "pageTreeView");
            this.pageTreeView.EnableNavigationList = false;
            this.pageTreeView.Name = "pageTreeView";
            this.pageTreeView.OptionsBehavior.AllowExpandOnDblClick = false;
            this.pageTreeView.OptionsBehavior.AllowIncrementalSearch = true;
            this.pageTreeView.OptionsBehavior.Editable = false;
            this.pageTreeView.OptionsBehavior.ImmediateEditor = false;
            this.pageTreeView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.pageTreeView.OptionsView.ShowCheckBoxes = true;
            this.pageTreeView.OptionsView.ShowColumns = false;
            this.pageTreeView.OptionsView.ShowFocusedFrame = false;
            this.pageTreeView.OptionsView.ShowHorzLines = false;
            this.pageTreeView.OptionsView.ShowIndentAsRowStyle = true;
            this.pageTreeView.OptionsView.ShowIndicator = false;
            this.pageTreeView.OptionsView.ShowVertLines = false;
            this.pageTreeView.UseDelayedAfterSelect = false;
            this.pageTreeView.AfterRefreshExtendedDynamicChildren += new SolsaRel.General.ExtendedTree.AfterRefreshExtendedTreeDynamicChildsEventHandler(this.pageTreeView_AfterRefreshDynamicChilds);
            this.pageTreeView.AfterSelect += new System.EventHandler(this.pageTreeView_AfterSelect);
            this.pageTreeView.AfterCheckNode += new DevExpress.XtraTreeList.NodeEventHandler(this.pageTreeView_AfterTriStateCheck);
            // 
            // treeListColumn1
            // 
            resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
            this.treeListColumn1.FieldName = "treeListColumn1";
            this.treeListColumn1.Name = "treeListColumn1";
            // 
            // pagesContextMenuStrip
            // 
            this.pagesContextMenuStrip.Items.AddRange(new ToolStripItem[] {
            this.markPageAndAllChildPagesAsDirtyToolStripMenuItem,
            this.markPageAndAllChildPagesAsCleanToolStripMenuItem});
            this.pagesContextMenuStrip.Name = "pagesContextMenuStrip";
            resources.ApplyResources(this.pagesContextMenuStrip, "pagesContextMenuStrip");
            this.pagesContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.pagesContextMenuStrip_Opening);
            // 
            // markPageAndAllChildPagesAsDirtyToolStripMenuItem
            // 
            resources.ApplyResources(this.markPageAndAllChildPagesAsDirtyToolStripMenuItem, "markPageAndAllChildPagesAsDirtyToolStripMenuItem");
            this.markPageAndAllChildPagesAsDirtyToolStripMenuItem.Name = "markPageAndAllChildPagesAsDirtyToolStripMenuItem";
            this.markPageAndAllChildPagesAsDirtyToolStripMenuItem.Click += new System.EventHandler(this.markPageAndAllChildPagesAsDirtyToolStripMenuItem_Click);
            // 
            // markPageAndAllChildPagesAsCleanToolStripMenuItem
            // 
            resources.ApplyResources(this.markPageAndAllChildPagesAsCleanToolStripMenuItem, "markPageAndAllChildPagesAsCleanToolStripMenuItem");
            this.markPageAndAllChildPagesAsCleanToolStripMenuItem.Name = "markPageAndAllChildPagesAsCleanToolStripMenuItem";
            this.markPageAndAllChildPagesAsCleanToolStripMenuItem.Click += new System.EventHandler(this.markPageAndAllChildPagesAsCleanToolStripMenuItem_Click);
            // 
            // ExtendedBuildPageTreeUserControl
            // 
            this.Appearance.Font = (Font)resources.GetObject("ExtendedBuildPageTreeUserControl.Appearance.Font");
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pageTreeView);
            this.Name = "ExtendedBuildPageTreeUserControl";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.pageTreeView)).EndInit();
            this.pagesContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        public ExtendedBuildPageTreeUserControl()
        {
            InitializeComponent();
            pageTreeView.SelectImageList = null;  // Set back to its designer values
        }

        #endregion

        #region "Events"

        /// <summary>
        /// Custom accessors update the delegate without a lock.
        /// </summary>
        [Description("Called when a state (dirty/checked) has changed.")]
        [Category("Behavior")]
        public event EventHandler StateChanged
        {
            // Reads the current delegate, builds the combined one, and stores it only if the field
            // still holds what was read. If another thread changed it in between, the loop
            // retries, so no concurrent subscription is lost.
            add
            {
                EventHandler prev;
                EventHandler curr = this.StateChangedEvent;

                do
                {
                    prev = curr;
                    EventHandler next = (EventHandler)System.Delegate.Combine(prev, value);
                    curr = System.Threading.Interlocked.CompareExchange(ref this.StateChangedEvent, next, prev);
                }
                while (curr != prev);
            }

            // Same compare-and-swap loop as add, using Delegate.Remove.
            remove
            {
                EventHandler prev;
                EventHandler curr = this.StateChangedEvent;

                do
                {
                    prev = curr;
                    EventHandler next = (EventHandler)System.Delegate.Remove(prev, value);
                    curr = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.StateChangedEvent, next, prev);
                }
                while (curr != prev);
            }
        }

        /// <summary>
        /// After notifying subscribers it calls PerformUpdateUI, which ends in DoUpdateUI and
        /// refreshes the menu items' enabled state.
        /// </summary>
        protected virtual void OnStateChanged(EventArgs e)
        {
            if (StateChangedEvent != null)
                StateChangedEvent(this, e);

            PerformUpdateUI(null);
        }


        #endregion

        /// <summary>
        /// Colours the node by the dirty list and always unbolds it. The node's Tag must be a
        /// non-null NodeTagWrapper, and its tree must be an ExtendedTreeListControl.
        /// </summary>
        private void updateNodeVisualStyleColor(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            NodeTagWrapper wrapper = (NodeTagWrapper)node.Tag;

            // Updates visually the node if page was found in 'dirty list'
            ((ExtendedTreeListControl)node.TreeList).SetNodeForeColor(node, PageDirtyManager.AllDirtyPageIDs.Contains(wrapper.ID) ? DirtyColor : Color.Empty);
            ((ExtendedTreeListControl)node.TreeList).SetNodeBold(node, false);
        }

        /// <summary>
        /// Only reads the manager and does not mark anything. The check box mirrors membership in
        /// AllPageIDsToBuild, and the colour then follows the dirty list.
        /// </summary>
        private void updateNodeVisualStyle(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            NodeTagWrapper wrapper = (NodeTagWrapper) node.Tag;

            // Updates visually the node if page must always be build
            node.CheckState = PageDirtyManager.AllPageIDsToBuild.Contains(wrapper.ID) ? CheckState.Checked : CheckState.Unchecked;

            updateNodeVisualStyleColor(node);
        }

        #region "Internal traversers"
        /// <summary>
        /// Like DeepSetChildNodesCheckState, but limited to nodes whose IDs are in pageIDs. A null
        /// or empty list still sets every node.
        /// </summary>
        private void deepSetDirtyChildNodesCheckState(DevExpress.XtraTreeList.Nodes.TreeListNode treeNode, CheckState checkState, IntCollection pageIDs)
        {
            CheckStateTreeTraverser traverser = new CheckStateTreeTraverser(this, checkState, pageIDs);
            pageTreeView.Traverse(treeNode, traverser);
            OnStateChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Passes a null ID list, so every node from this one down is set, and then raises
        /// StateChanged once.
        /// </summary>
        public void DeepSetChildNodesCheckState(DevExpress.XtraTreeList.Nodes.TreeListNode node, CheckState checkState)
        {
            IExtendedTreeTraverser traverser = new CheckStateTreeTraverser(this, checkState, null);
            pageTreeView.Traverse(node, traverser);
            OnStateChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Despite the name, buildState decides the direction, and both menu items use this method.
        /// StateChanged is raised once after the whole walk.
        /// </summary>
        public void MarkPageAndAllChildPagesAsDirty(DevExpress.XtraTreeList.Nodes.TreeListNode node, PageBuildState buildState)
        {
            DirtyStateTreeTraverser traverser = new DirtyStateTreeTraverser(this, buildState);
            pageTreeView.Traverse(node, traverser);
            OnStateChanged(EventArgs.Empty);
        }
        #endregion

        #region "Public methods"
        /// <summary>
        /// Does nothing in the designer, while the application exits, or when the update controller
        /// filters this update. Both menu items are enabled only while a node is selected.
        /// </summary>
        public override void DoUpdateUI(SolsaRel.General.UIUpdating.UpdateUIInformation information)
        {
            if (DesignMode || MainHost.Current.IsExiting || !UuiController.ShouldProcess(information))
                return;

            base.DoUpdateUI(information);

            markPageAndAllChildPagesAsDirtyToolStripMenuItem.Enabled = markPageAndAllChildPagesAsCleanToolStripMenuItem.Enabled = null != pageTreeView.SelectedNode;
        }

        /// <summary>
        /// Sets only the flag, so PageDirtyManager can be used without filling the tree.
        /// </summary>
        public void InitializeSimple()
        {
            _isInitialized = true;
        }

        /// <summary>
        /// Fills the tree, resets every node's look from the manager, checks the first root and
        /// selects it.
        /// </summary>
        public void Initialize()
        {
            InitializeSimple();

            _inactivePageIDs = MainHost.Current.WebProject.PageManager.GetAllInactivePageIDs();

            pageTreeView.OmittableNodeInsertChecker += delegate(int pageID)
            {
                return _inactivePageIDs.Contains(pageID);
            };
            // The second argument is true only when the main window's tree uses
            // TreeRootMode.Normal.
            pageTreeView.FillFromOther(((MainForm)MainHost.Current.ApplicationContext.MainForm).PageTreeControl.TreeView, ((MainForm)MainHost.Current.ApplicationContext.MainForm).PageTreeControl.TreeView.RootMode == TreeRootMode.Normal);

            // Auto-check is saved, turned off, and restored in finally so the traversal and the
            // root check cannot cascade through the tree, even if the traversal throws.
            bool oldChecksChilds = pageTreeView.AutoCheckChilds;
            bool oldChecksParents = pageTreeView.AutoCheckParents;

            pageTreeView.AutoCheckChilds = pageTreeView.AutoCheckParents = false;
            try
            {
                InitializingTreeTraverser traverser = new InitializingTreeTraverser(this);
                pageTreeView.Traverse(traverser);
                // Only the first top-level node is checked, and only if the tree has any nodes.
                if (pageTreeView.Nodes.Count > 0)
                    pageTreeView.Nodes[0].CheckState = CheckState.Checked;
            }
            finally
            {
                pageTreeView.AutoCheckChilds = oldChecksChilds;
                pageTreeView.AutoCheckParents = oldChecksParents;
            }

            if (pageTreeView.Nodes.Count > 0)
                pageTreeView.SelectedNode = pageTreeView.Nodes[0];
            _isInitialized = true;
        }

        /// <summary>
        /// Each top-level node is handled separately, so StateChanged is raised once per root.
        /// </summary>
        public void SetToBuildAll()
        {
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in pageTreeView.Nodes)
            {
                DeepSetChildNodesCheckState(node, CheckState.Checked);
            }
        }

        /// <summary>
        /// Same as SetToBuildAll but unchecks, which marks each page node as not to build.
        /// </summary>
        public void SetToBuildNone()
        {
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in pageTreeView.Nodes)
            {
                DeepSetChildNodesCheckState(node, CheckState.Unchecked);
            }
        }

        public void SetToBuildPageAndAllChildren(DevExpress.XtraTreeList.Nodes.TreeListNode treeNode)
        {
            DeepSetChildNodesCheckState(treeNode, CheckState.Checked);
        }

        public void SetNotToBuildPageAndAllChildren(DevExpress.XtraTreeList.Nodes.TreeListNode treeNode)
        {
            DeepSetChildNodesCheckState(treeNode, CheckState.Unchecked);
        }

        /// <summary>
        /// Replaces the manager's list. The method does not touch the tree, so nodes already shown
        /// keep their check state until they are next refreshed.
        /// </summary>
        public void SetAllPageIDsToBuild(IntCollection allPageIDsToBuild)
        {
            PageDirtyManager.AllPageIDsToBuild = allPageIDsToBuild;
        }

        public void ReflectDirtyStatesToDB()
        {
            PageDirtyManager.ReflectDirtyStatesToDB();
        }
        #endregion

        #region "Private methods / handlers"

        /// <summary>
        /// Throws with a resource message when neither Initialize nor InitializeSimple has run.
        /// </summary>
        private void checkThrowInitialized()
        {
            if (!_isInitialized)
                throw new Exception(Properties.Resources.Str_UIBuildPublish_ClassHasNotYetBeenInitialized);
        }
        #endregion

        #region "Public properties"
        /// <summary>
        /// The initialized check happens only on first creation. After that, the cached manager is
        /// returned as is.
        /// </summary>
        public BuildPageDirtyInMemoryManager PageDirtyManager
        {
            get
            {
                if (null == _pageDirtyManager)
                {
                    checkThrowInitialized();
                    _pageDirtyManager = new BuildPageDirtyInMemoryManager();
                }

                return _pageDirtyManager;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public CorePageTreeControlNew TreeView
        {
            get
            {
                return pageTreeView;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public IntCollection AllPageIDsToBuild
        {
            get
            {
                // Returns null in the designer so design-time serialization does not create the
                // manager.
                if (DesignMode)
                    return null;
                return PageDirtyManager.AllPageIDsToBuild;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public WebPageCollection AllPagesToBuild
        {
            get
            {
                // The IDs are handed to the page manager as an array, and the matching pages come
                // back as a WebPageCollection.
                IntCollection ids = AllPageIDsToBuild;
                return MainHost.Current.WebProject.PageManager.GetPagesByIDs(ids.ToArray());
            }
        }

        /// <summary>
        /// Gets all the pages that so far has been identified to be build (by user). This doesn't need to 
        /// be 'AllDirtyPages'. It's 'ToBuild' pages because a user might also want to mark this specific
        /// page as 'always build'.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public int AllPageIDsToBuildCount
        {
            get
            {
                return PageDirtyManager.AllPageIDsToBuildCount;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public int DirtyPagesCount
        {
            get
            {
                return PageDirtyManager.AllDirtyPageIDsCount;
            }
        }
        #endregion

        /// <summary>
        /// The selection decides whether the menu items are enabled, so the UI is refreshed on
        /// every change.
        /// </summary>
        private void pageTreeView_AfterSelect(object sender, EventArgs eventArgs)
        {
            PerformUpdateUI(null);
        }

        /// <summary>
        /// Only the direct children of the refreshed node are styled, each from the manager's
        /// to-build and dirty lists.
        /// </summary>
        private void pageTreeView_AfterRefreshDynamicChilds(object sender, AfterRefreshExtendedTreeDynamicChildrenEventArgs e)
        {
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in e.Node.Nodes)
            {
                updateNodeVisualStyle(node);
            }
        }
        /// <summary>
        /// Handles a user check by applying the node's new state to its whole subtree. BeginUpdate
        /// and EndUpdate, released in finally, batch the redraw.
        /// </summary>
        private void pageTreeView_AfterTriStateCheck(object sender, DevExpress.XtraTreeList.NodeEventArgs args)
        {
            pageTreeView.BeginUpdate();
            try
            {
                // Only Checked counts as build; Unchecked and Indeterminate both take the
                // not-to-build branch.
                if (args.Node.CheckState == CheckState.Checked)
                    SetToBuildPageAndAllChildren(args.Node);
                else
                    SetNotToBuildPageAndAllChildren(args.Node);
                // The Set...PageAndAllChildren call above has already raised StateChanged once, so
                // subscribers are notified twice per user check.
                OnStateChanged(EventArgs.Empty);
            }
            finally
            {
                pageTreeView.EndUpdate();
            }
        }

        /// <summary>
        /// Works on the selected node; the menu item is enabled only when one exists, and that
        /// state is refreshed as the menu opens.
        /// </summary>
        private void markPageAndAllChildPagesAsDirtyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MarkPageAndAllChildPagesAsDirty(this.pageTreeView.SelectedNode, PageBuildState.Dirty);
        }

        private void markPageAndAllChildPagesAsCleanToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MarkPageAndAllChildPagesAsDirty(this.pageTreeView.SelectedNode, PageBuildState.Clean);
        }

        /// <summary>
        /// Refreshes the items' enabled state right before the menu appears.
        /// </summary>
        private void pagesContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            PerformUpdateUI(null);
        }
    }
}
