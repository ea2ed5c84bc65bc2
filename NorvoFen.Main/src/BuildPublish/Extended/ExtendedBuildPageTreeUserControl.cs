/*
 * A page tree control where the user chooses which pages get built. Initialize copies the main
 * window's page tree, leaving out inactive pages. It then sets each page node's check box from
 * whether its ID is in the BuildPageDirtyInMemoryManager set of pages to build. Check clicks go
 * through pageTreeView_AfterCheckNode to a CheckStateTreeTraverser, which updates both the check
 * boxes and the manager. The two context menu items use a DirtyStateTreeTraverser to mark the
 * selected subtree dirty or clean. PageDirtyManager may only be first touched after Initialize or
 * InitializeSimple, and every state change raises StateChanged and requests a UI update.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList.Nodes;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Extended;
using NorvoFen.Main.App;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main.LeftPageSection;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.Main.Properties;
using NorvoFen.Main.Main.MainWindow.Core;
using EltaTor.Logging;
using System.Drawing;

namespace NorvoFen.Main.BuildPublish.Extended
{
    /// <summary>
    /// Hosts pageTreeView plus a bar manager whose popup menu carries the two mark commands. The
    /// three traverser classes nested at the end do the per-node work for initialization, check
    /// changes and dirty marking.
    /// </summary>
    public sealed class ExtendedBuildPageTreeUserControl : ExtendedControls.Core.Skinning.CustomUserControl
        .DevExpressXtraUserControlBase
    {
        #region Fields

        /// <summary>
        /// Set by InitializeSimple or Initialize. The lazy PageDirtyManager getter checks it, so
        /// the manager cannot be created before either has run.
        /// </summary>
        private bool _isInitialized;

        /// <summary>
        /// includes everything that has to be build
        /// </summary>
        private BuildPageDirtyInMemoryManager _pageDirtyManager;

        /// <summary>
        /// Loaded in Initialize before the tree is filled, because the OmittableNodeInsertChecker
        /// delegate reads it while nodes are inserted.
        /// </summary>
        private IntCollection _inactivePageIDs;

        #endregion

        #region Constructors

        public ExtendedBuildPageTreeUserControl()
        {
            // The designer-generated setup runs first; the settings below apply only at runtime,
            // and they turn drag and drop off so the tree's structure cannot change here.
            InitializeComponent();

            if (!DesignModeHelper.IsDesignMode)
            {
                pageTreeView.SelectImageList = null; // Die Standardimages sind zu detailliert, die sehen am kleinen Icon bei 16 Pixeln schlecht aus.

                pageTreeView.AllowDrop = false;
                pageTreeView.AllowDragAndDrop = false;

                pageTreeView.ConfigureWantDrawAsInDialogTree(true);
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// includes everything that has to be build
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public UniqueIntCollection AllPageIDsToBuild
        {
            get
            {
                // In the designer this returns null instead of touching PageDirtyManager, which
                // would throw there because the control is never initialized.
                return DesignModeHelper.IsDesignMode ? null : PageDirtyManager.AllPageIDsToBuild;
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int AllPageIDsToBuildCount
        {
            get
            {
                // Goes through PageDirtyManager, so reading it before initialization throws
                // ZpMainException.
                return PageDirtyManager.AllPageIDsToBuildCount;
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public BuildPageDirtyInMemoryManager PageDirtyManager
        {
            get
            {
                // Created on first access and then kept. If that first access comes before
                // Initialize or InitializeSimple, checkThrowInitialized throws instead.
                if (_pageDirtyManager == null)
                {
                    checkThrowInitialized();
                    _pageDirtyManager = new BuildPageDirtyInMemoryManager();
                }
                return _pageDirtyManager;
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsInitialized
        {
            get
            {
                return _isInitialized;
            }
        }

        #endregion

        #region Methods

        private void DeepSetChildNodesCheckState(TreeListNode node, CheckState checkState)
        {
            // onlyOneNode is false, so every node the traversal visits gets the state, and lazy
            // children are loaded so deep descendants are reached too. A null ID list means there
            // is no filter.
            var db = new CheckStateTreeTraverser(this, checkState, null, false);
            pageTreeView.Traverse(node, db, null);
            OnStateChanged(EventArgs.Empty);
        }

        private void SetNodeCheckState(TreeListNode node, CheckState checkState)
        {
            // onlyOneNode is true, so only the first visited node, the start node itself, is
            // changed; later visits return at once.
            var db = new CheckStateTreeTraverser(this, checkState, null, true);
            pageTreeView.Traverse(node, db, null);
            OnStateChanged(EventArgs.Empty);
        }

        private void MarkPageAndAllChildPagesAsDirty(TreeListNode node,
                                                     PageBuildState buildState)
        {
            var db = new DirtyStateTreeTraverser(this, buildState);
            pageTreeView.Traverse(node, db, null);

            OnStateChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Skips the base refresh in the designer, while the application is exiting, or when
        /// UuiController declines this information.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if ((!DesignModeHelper.IsDesignMode) &&
                (!MainHost.Instance.IsExiting) &&
                (UuiController.ShouldProcess(information)))
            {
                base.DoUpdateUI(information);
            }
        }

        /// <summary>
        /// Only sets the flag, without filling the tree; that is enough to let PageDirtyManager be
        /// created and used.
        /// </summary>
        public void InitializeSimple()
        {
            _isInitialized = true;
        }

        public void Initialize()
        {
            // Must come first: the InitializingTreeTraverser below calls updateNodeVisualStyle,
            // which reads PageDirtyManager, and that getter throws unless the control is
            // initialized.
            InitializeSimple();

            {
                _inactivePageIDs = MainHost.Instance.Project.PageManager.GetAllInactivePageIDs();
            }

            pageTreeView.OmittableNodeInsertChecker += delegate(int pageID)
            {
                return (_inactivePageIDs.Contains(pageID));
            };

            {
                // Assumes the application's main form is a MainForm; any other form type throws
                // InvalidCastException here.
                MainForm mf = (MainForm)MainHost.Instance.ApplicationContext.MainForm;
                CorePageTreeControl treeToBuildOn = mf.PageTreeControl.TreeView;
                pageTreeView.FillFromOther(treeToBuildOn, true);
            }

            {
                // Auto checking is switched off during the sync so that setting one node's
                // CheckState does not cascade to parents or children and override their own stored
                // state. The finally block restores both flags even if the traversal throws.
                bool prevAutoCheckChilds = pageTreeView.AutoCheckChilds;
                bool prevAutoCheckParents = pageTreeView.AutoCheckParents;

                pageTreeView.AutoCheckChilds = false;
                pageTreeView.AutoCheckParents = false;

                try
                {
                    var db = new InitializingTreeTraverser(this);
                    pageTreeView.Traverse(db, null);
                }
                finally
                {
                    pageTreeView.AutoCheckChilds = prevAutoCheckChilds;
                    pageTreeView.AutoCheckParents = prevAutoCheckParents;
                }
            }

            // Selects the first root so the context menu has a target. An empty tree leaves the
            // selection empty, and the popup is then cancelled.
            if (pageTreeView.Nodes.Count > 0)
            {
                pageTreeView.SelectedNode = pageTreeView.Nodes[0];
            }

            _isInitialized = true;
        }

        public void SetToBuildAll()
        {
            // Only root nodes are iterated; each call covers that root's subtree and raises
            // StateChanged once per root.
            foreach (TreeListNode node in pageTreeView.Nodes)
            {
                DeepSetChildNodesCheckState(node, CheckState.Checked);
            }
        }

        public void SetToBuildNone()
        {
            foreach (TreeListNode node in pageTreeView.Nodes)
            {
                DeepSetChildNodesCheckState(node, CheckState.Unchecked);
            }
        }

        private void SetToBuildPageAndAllChildren(TreeListNode treeNode)
        {
            DeepSetChildNodesCheckState(treeNode, CheckState.Checked);
        }

        private void SetToBuildPage(TreeListNode treeNode)
        {
            SetNodeCheckState(treeNode, CheckState.Checked);
        }

        private void SetNotToBuildPageAndAllChildren(TreeListNode treeNode)
        {
            DeepSetChildNodesCheckState(treeNode, CheckState.Unchecked);
        }

        private void SetNotToBuildPage(TreeListNode treeNode)
        {
            SetNodeCheckState(treeNode, CheckState.Unchecked);
        }

        /// <summary>
        /// Replaces the manager's whole set. Check boxes follow the set only in
        /// updateNodeVisualStyle, meaning at Initialize and when dynamic children are refreshed.
        /// </summary>
        public void SetAllPageIDsToBuild(UniqueIntCollection allPageIDsToBuild)
        {
            PageDirtyManager.AllPageIDsToBuild = allPageIDsToBuild;
        }

        public void ReflectDirtyStatesToDB()
        {
            PageDirtyManager.ReflectDirtyStatesToDB();
        }

        #endregion

        #region Events

        [Category("Behavior")]
        [Description("Called when a state (dirty/checked) has changed.")]
        public event EventHandler StateChanged;

        /// <summary>
        /// After notifying listeners it calls PerformUpdateUI(null), so dependent UI is
        /// recalculated after every dirty or check change.
        /// </summary>
        private void OnStateChanged(EventArgs e)
        {
            if (StateChanged != null)
            {
                StateChanged(this, e);
            }

            PerformUpdateUI(null);
        }

        /// <summary>
        /// Only clears bold; it takes no colour from the build state.
        /// </summary>
        private static void updateNodeVisualStyleColor(TreeListNode node)
        {
            ((ExtendedTreeListControl)node.TreeList).SetNodeBold(node, false);
        }

        /// <summary>
        /// The check box mirrors membership. For example, a node whose tag ID is 42 is Checked if
        /// 42 is in AllPageIDsToBuild and Unchecked otherwise. The Tag must be a NodeTagWrapper.
        /// </summary>
        private void updateNodeVisualStyle(TreeListNode node)
        {
            var tag = (NodeTagWrapper)node.Tag;

            node.CheckState = PageDirtyManager.AllPageIDsToBuild.Contains(tag.ID) ? CheckState.Checked : CheckState.Unchecked;

            updateNodeVisualStyleColor(node);
        }
        #endregion

        #region Checks

        /// <summary>
        /// Guards the lazy creation of the manager, so using it before initialization fails with a
        /// resource message rather than producing an empty manager.
        /// </summary>
        private void checkThrowInitialized()
        {
            if (!_isInitialized)
            {
                throw new ZpMainException(Resources.Str_UIBuildPublish_ClassHasNotYetBeenInitialized);
            }
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// Selection changes can change what commands apply, so the UI is refreshed.
        /// </summary>
        private void pageTreeView_AfterSelect(object sender,
                                              EventArgs eventArgs)
        {
            PerformUpdateUI(null);
        }

        /// <summary>
        /// Lazily loaded children did not exist during the initial sync, so their check boxes are
        /// set from the manager as soon as they appear.
        /// </summary>
        private void pageTreeView_AfterRefreshDynamicChilds(object sender,
                                                            AfterRefreshExtendedTreeDynamicChildrenEventArgs e)
        {
            foreach (TreeListNode childNode in e.Node.Nodes)
            {
                updateNodeVisualStyle(childNode);
            }
        }

        /// <summary>
        /// With Ctrl held only the clicked node changes; otherwise its whole subtree does. For
        /// example, checking a parent that has three children without Ctrl checks four nodes and
        /// marks each page node among them to build. BeginUpdate batches the repaint, and the
        /// finally block guarantees EndUpdate.
        /// </summary>
        private void pageTreeView_AfterCheckNode(object sender,
                                                 DevExpress.XtraTreeList.NodeEventArgs args)
        {
            pageTreeView.BeginUpdate();
            try
            {
                bool propagateChildren = !(Control.ModifierKeys.HasFlag(Keys.Control));

                if (propagateChildren)
                {
                    // By the time this handler runs, the node's CheckState already holds the new
                    // value, and that value is pushed down to the subtree or to the node alone.
                    if (args.Node.CheckState == CheckState.Checked)
                    {
                        SetToBuildPageAndAllChildren(args.Node);
                    }
                    else
                    {
                        SetNotToBuildPageAndAllChildren(args.Node);
                    }
                }
                else
                {
                    if (args.Node.CheckState == CheckState.Checked)
                    {
                        SetToBuildPage(args.Node);
                    }
                    else
                    {
                        SetNotToBuildPage(args.Node);
                    }
                }

                OnStateChanged(EventArgs.Empty);
            }
            finally
            {
                pageTreeView.EndUpdate();
            }
        }

        /// <summary>
        /// Runs only with a selected node, because pagesContextMenuStrip_Opening cancels the popup
        /// when SelectedNode is null.
        /// </summary>
        private void markPageAndAllChildPagesAsDirtyToolStripMenuItem_Click(object sender,
                                                                            ItemClickEventArgs e)
        {
            MarkPageAndAllChildPagesAsDirty(pageTreeView.SelectedNode, PageBuildState.Dirty);
        }

        /// <summary>
        /// Same subtree walk as the dirty command; clean pages end up unchecked.
        /// </summary>
        private void markPageAndAllChildPagesAsCleanToolStripMenuItem_Click(object sender,
                                                                            ItemClickEventArgs e)
        {
            MarkPageAndAllChildPagesAsDirty(pageTreeView.SelectedNode, PageBuildState.Clean);
        }

        /// <summary>
        /// Hooked to popupMenu1.BeforePopup, so the menu never opens without a selected node for
        /// the mark commands to act on.
        /// </summary>
        private void pagesContextMenuStrip_Opening(object sender,
                                                   CancelEventArgs e)
        {
            e.Cancel = (pageTreeView.SelectedNode == null);
        }

        /// <summary>
        /// The tree asks for its context menu through this event, and this control supplies
        /// popupMenu1.
        /// </summary>
        private void pageTreeView_ContextPopupMenuShowNeedMenu(object sender, CorePageTreeControl.ContextPopupMenuShowEventArgs e)
        {
            e.PopupMenu = popupMenu1;
        }

        #endregion

        #region Component Designer generated code
        /// <summary>
        /// components owns barManager1 and popupMenu1, which were created with it, so disposing it
        /// releases both.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Clean up any resources being used.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. AutoCheckChilds and AutoCheckParents stay off so that propagation is
        /// done only by pageTreeView_AfterCheckNode, which also updates the manager. MaxItemId 2
        /// matches the two bar items with Ids 0 and 1.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pageTreeView = new CorePageTreeControl();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.barManager1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomBar.MyBarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenu1 = new NorvoFen.ExtendedControls.Core.Skinning.CustomBar.MyPopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pageTreeView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            this.SuspendLayout();
            // 
            // pageTreeView
            // 
            this.pageTreeView.AutoCheckChilds = false;
            this.pageTreeView.AutoCheckParents = false;
            this.pageTreeView.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1});
            this.pageTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pageTreeView.EnableNavigationList = false;
            this.pageTreeView.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pageTreeView.LeftPadding = 0;
            this.pageTreeView.Location = new System.Drawing.Point(0, 0);
            this.pageTreeView.Name = "pageTreeView";
            this.pageTreeView.OptionsBehavior.AllowExpandOnDblClick = false;
            this.pageTreeView.OptionsBehavior.AllowIncrementalSearch = true;
            this.pageTreeView.OptionsBehavior.Editable = false;
            this.pageTreeView.OptionsBehavior.ImmediateEditor = false;
            this.pageTreeView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.pageTreeView.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.pageTreeView.OptionsView.ShowCheckBoxes = true;
            this.pageTreeView.OptionsView.ShowColumns = false;
            this.pageTreeView.OptionsView.ShowHorzLines = false;
            this.pageTreeView.OptionsView.ShowIndentAsRowStyle = true;
            this.pageTreeView.OptionsView.ShowIndicator = false;
            this.pageTreeView.OptionsView.ShowVertLines = false;
            this.pageTreeView.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowForFocusedRow;
            this.pageTreeView.Size = new System.Drawing.Size(150, 246);
            this.pageTreeView.TabIndex = 3;
            this.pageTreeView.UseDelayedAfterSelect = false;
            this.pageTreeView.ContextPopupMenuShowNeedMenu += new EventHandler<CorePageTreeControl.ContextPopupMenuShowEventArgs>(pageTreeView_ContextPopupMenuShowNeedMenu);
            this.pageTreeView.AfterRefreshExtendedDynamicChildren += new AfterRefreshExtendedTreeDynamicChildsEventHandler(this.pageTreeView_AfterRefreshDynamicChilds);
            this.pageTreeView.AfterSelect += new System.EventHandler(this.pageTreeView_AfterSelect);
            this.pageTreeView.AfterCheckNode += new DevExpress.XtraTreeList.NodeEventHandler(this.pageTreeView_AfterCheckNode);
            // 
            // treeListColumn1
            // 
            this.treeListColumn1.Caption = "treeListColumn1";
            this.treeListColumn1.FieldName = "treeListColumn1";
            this.treeListColumn1.MinWidth = 49;
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.Visible = true;
            this.treeListColumn1.VisibleIndex = 0;
            this.treeListColumn1.Width = 108;
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItem1,
            this.barButtonItem2});
            this.barManager1.MaxItemId = 2;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(150, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 246);
            this.barDockControlBottom.Size = new System.Drawing.Size(150, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 246);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(150, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 246);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "Als geändert markieren";
            this.barButtonItem1.Id = 0;
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.markPageAndAllChildPagesAsDirtyToolStripMenuItem_Click);

            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "Als nicht geändert markieren";
            this.barButtonItem2.Id = 1;
            this.barButtonItem2.Name = "barButtonItem2";
            this.barButtonItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.markPageAndAllChildPagesAsCleanToolStripMenuItem_Click);

            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem2)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            this.popupMenu1.BeforePopup += new System.ComponentModel.CancelEventHandler(this.pagesContextMenuStrip_Opening);
            // 
            // ExtendedBuildPageTreeUserControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(59)))), ((int)(((byte)(67)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pageTreeView);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "ExtendedBuildPageTreeUserControl";
            this.Size = new System.Drawing.Size(150, 246);
            ((System.ComponentModel.ISupportInitialize)(this.pageTreeView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private CorePageTreeControl pageTreeView;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomBar.MyBarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private NorvoFen.ExtendedControls.Core.Skinning.CustomBar.MyPopupMenu popupMenu1;
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region InitializingTreeTraverser Class
        /// <summary>
        /// Runs once over the whole loaded tree during Initialize to bring the check boxes in line
        /// with the manager.
        /// </summary>
        private sealed class InitializingTreeTraverser : IExtendedTreeTraverser
        {
            private readonly ExtendedBuildPageTreeUserControl _parent;


            public InitializingTreeTraverser(ExtendedBuildPageTreeUserControl parent)
            {
                _parent = parent;
            }

            #region IExtendedTreeTraverser Members

            public void TraverseNode(ExtendedTreeTraverseInfo info)
            {
                var pagesTreeControl = (CorePageTreeControl)info.Node.TreeList;
                var wrapper = (NodeTagWrapper) info.Node.Tag;

                // Page nodes take their check state from the manager. Nodes of any other type, or
                // with no tag, are reset to not bold, default colour and unchecked, so they never
                // look selected for build.
                if ((wrapper != null) && (wrapper.NodeType == TreeSelectionMode.Page))
                {
                    _parent.updateNodeVisualStyle(info.Node);
                }
                else
                {
                    pagesTreeControl.SetNodeBold(info.Node, false);
                    pagesTreeControl.SetNodeForeColor(info.Node, Color.Empty);
                    info.Node.CheckState = CheckState.Unchecked;
                }

                // Continuing into children and siblings lets a single Traverse from the root cover
                // the whole loaded tree.
                info.TreeTraversalContinueType = ExtendedTreeTraversalContinueType.ChildsAndSiblings;
            }
            #endregion

        }
        #endregion

        #region CheckStateTreeTraverser Class
        /// <summary>
        /// Applies one CheckState to nodes and records it in the manager. A new instance is made
        /// per traversal because _firstNodeHandled is never reset.
        /// </summary>
        private sealed class CheckStateTreeTraverser : IExtendedTreeTraverser
        {
            private readonly bool _onlyOneNode;
            private bool _firstNodeHandled;
            private readonly IntCollection _compareAgainsPageIDs;
            private readonly CheckState _checkState;
            private readonly ExtendedBuildPageTreeUserControl _parent;

            public CheckStateTreeTraverser(ExtendedBuildPageTreeUserControl parent, 
                CheckState checkState, 
                IntCollection compareAgainsPageIDs, 
                bool onlyOneNode)
            {
                _parent = parent;
                _checkState = checkState;
                _compareAgainsPageIDs = compareAgainsPageIDs;
                _onlyOneNode = onlyOneNode;
            }

            #region IExtendedTreeTraverser Members

            public void TraverseNode(ExtendedTreeTraverseInfo info)
            {
                var pagesTreeControl = _parent.pageTreeView;
                var wrapper = (NodeTagWrapper) info.Node.Tag;

                // In one-node mode every visit after the first returns without changing anything.
                if (_onlyOneNode && _firstNodeHandled)
                {
                    info.TreeTraversalContinueType = ExtendedTreeTraversalContinueType.Childs;
                    return;
                }
                _firstNodeHandled = true;

                bool set = false;

                // A null or empty ID list applies the state to every visited node; otherwise only
                // nodes whose tag ID is listed change.
                if (IntCollection.IsNullOrEmpty(_compareAgainsPageIDs))
                {
                    info.Node.CheckState = _checkState;
                    set = true;
                }
                else
                {
                    if (_compareAgainsPageIDs.Contains(wrapper.ID))
                    {
                        info.Node.CheckState = _checkState;
                        set = true;
                    }
                }

                // The manager is updated only for page nodes whose check box was set here; other
                // node types change only visually.
                if (set && wrapper != null && wrapper.NodeType == TreeSelectionMode.Page)
                {
                    BuildPageDirtyInMemoryManager pm = _parent.PageDirtyManager;

                    // Unchecked marks the page not to build; any other state, Indeterminate
                    // included, marks it to build.
                    if (_checkState == CheckState.Unchecked)
                    {
                        pm.MarkPageAsNotToBuild(wrapper.ID);
                    }
                    else
                    {
                        pm.MarkPageAsToBuild(wrapper.ID);
                    }
                }

                // Loads lazy children before descending, so a deep check reaches pages that were
                // never expanded. One-node mode skips this because it never goes below the start
                // node.
                if (!_onlyOneNode)
                {
                    pagesTreeControl.CheckRefreshDynamicChildren(info.Node); // LazyLoad
                }

                info.TreeTraversalContinueType = _onlyOneNode
                                               ? ExtendedTreeTraversalContinueType.Childs
                                               : ExtendedTreeTraversalContinueType.ChildsAndSiblings;
            }
            #endregion
        }
        #endregion

        #region DirtyStateTreeTraverser Class
        /// <summary>
        /// Marks every visited node dirty or clean in the manager and mirrors that on the check
        /// box: dirty gives Checked and clean gives Unchecked. Unlike CheckStateTreeTraverser it
        /// does not test the node type.
        /// </summary>
        private sealed class DirtyStateTreeTraverser : IExtendedTreeTraverser
        {
            private readonly PageBuildState _buildState;
            private readonly ExtendedBuildPageTreeUserControl _parent;

            public DirtyStateTreeTraverser(ExtendedBuildPageTreeUserControl parent, 
                                           PageBuildState buildState)
            {
                _parent = parent;
                _buildState = buildState;
            }

            #region IExtendedTreeTraverser Members
            public void TraverseNode(ExtendedTreeTraverseInfo info)
            {
                var pagesTreeControl = _parent.pageTreeView;
                var pm = _parent.PageDirtyManager;
                var wrapper = (NodeTagWrapper) info.Node.Tag;

                if (_buildState == PageBuildState.Clean)
                {
                    pm.MarkPageAsClean(wrapper.ID);
                    info.Node.CheckState = CheckState.Unchecked;
                }
                else
                {
                    pm.MarkPageAsDirty(wrapper.ID);
                    info.Node.CheckState = CheckState.Checked;
                }

                // Resets bold after the state change, as updateNodeVisualStyle does.
                updateNodeVisualStyleColor(info.Node);

                // Loads lazy children so the mark reaches the whole subtree, not only expanded
                // nodes.
                pagesTreeControl.CheckRefreshDynamicChildren(info.Node); // LazyLoad
                info.TreeTraversalContinueType = ExtendedTreeTraversalContinueType.ChildsAndSiblings;
            }
            #endregion
        }
        #endregion

    }
}
