/*
 * Hosts the page tree and its three context menus (root, project folder, page), and joins them to
 * the application's command routing. Selecting a node raises AfterSelect. Its handler attaches the
 * context menu that matches the selection mode and triggers a UI update. DoUpdateUI then enables
 * or hides only the items of the menu that is attached. As a routing target, CheckCommandEnabled
 * decides which commands are available from the tree selection, and ExecuteCommand mostly forwards
 * each command to a menu item's PerformClick. That way keyboard, toolbar and menu paths all run
 * the same click handlers, which check access, show edit dialogs, store pages and update tree
 * nodes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zeta.EnterpriseLibrary.Common.IO;
using Zeta.EnterpriseLibrary.Windows;
using Zeta.EnterpriseLibrary.Windows.Common;
using NorvoFen.Licensing;
using NorvoFen.Main.Code;
using NorvoFen.Main.Code.AppHost;
using NorvoFen.Main.Code.CommandRouting;
using NorvoFen.Main.Code.CommandRouting.Core;
using NorvoFen.Main.Code.Web;
using NorvoFen.Main.Properties;
using NorvoFen.Main.UI.Pages;
using NorvoFen.Main.UI.Tools;
using NorvoFen.RuntimeBase.AppHost;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBase.Optimization;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeGui.BaseControls;
using NorvoFen.RuntimeGui.Code.ContextMenuExtenderMenu;
using NorvoFen.RuntimeGui.Code.UIUpdating;
using NorvoFen.RuntimeGui.Progress;

namespace NorvoFen.Main.UI.Main.PageSection
{
    public partial class MainPageTreeUserControl : DevExpressXtraUserControlBase, IUICommandRoutingTarget
    {
        /// <summary>
        /// Signature of a parameterless callback that pageTreeView_DoubleClick calls in place of
        /// its default double-click behaviour.
        /// </summary>
        public delegate void ExternalDoubleClickDelegate();

        /// <summary>
        /// Extender menu for the root context menu. The constructor builds it around the root
        /// strip's placeholder item and separator, under the key "pageTree_Root". Its context
        /// callback returns null.
        /// </summary>
        protected ContextMenuExtenderToolStripMenuInline RootContextMenuExtenderMenu;
        /// <summary>
        /// Extender menu for the project-folder context menu, keyed "pageTree_ProjectFolder". Its
        /// context callback returns the selected page ID.
        /// </summary>
        protected ContextMenuExtenderToolStripMenuInline ProjectFolderContextMenuExtenderMenu;
        /// <summary>
        /// Extender menu for the page context menu, keyed "pageTree_Page". Its context callback
        /// returns the selected page ID.
        /// </summary>
        protected ContextMenuExtenderToolStripMenuInline PageContextMenuExtenderMenu;

        /// <summary>
        /// Optional double-click override. When it is non-null, pageTree_DoubleClick calls it and
        /// skips the configured default of opening properties.
        /// </summary>
        public ExternalDoubleClickDelegate ExternalDoubleClickHandler;


        #region [====== Constructor =======]
        /// <summary>
        /// Builds the designer controls first, because the registration and extender menus below
        /// use the strips and placeholder items that InitializeComponent creates.
        /// </summary>
        public MainPageTreeUserControl()
        {
            InitializeComponent();

            if (!DesignMode)
            {
                // Registers this control with the routing engine, so CheckCommandEnabled and
                // ExecuteCommand are consulted for routed commands.
                UICommandRoutingEngine.Current.AddTarget(this);

                // Each extender menu gets a strip, its placeholder item and separator, a string
                // key and a callback that supplies the current context object when the menu needs
                // it.
                this.RootContextMenuExtenderMenu = new ContextMenuExtenderToolStripMenuInline(
                    this.rootContextMenuStrip,
                    this.rootIContextMenuExtenderPlaceHolderToolStripMenuItem,
                    this.rootIContextMenuExtenderPlaceHolderToolStripSeparator,
                    "pageTree_Root",
                    rootContextMenuExtenderMenu_NeedContext);

                this.ProjectFolderContextMenuExtenderMenu = new ContextMenuExtenderToolStripMenuInline(
                    this.projectFolderContextMenuStrip,
                    this.projectFolderIContextMenuExtenderPlaceHolderToolStripMenuItem,
                    this.projectFolderIContextMenuExtenderPlaceHolderToolStripSeparator,
                    "pageTree_ProjectFolder",
                    projectFolderContextMenuExtenderMenu_NeedContext);

                this.PageContextMenuExtenderMenu = new ContextMenuExtenderToolStripMenuInline(
                    this.pageContextMenuStrip,
                    this.pageIContextMenuExtenderPlaceHolderToolStripMenuItem,
                    this.pageIContextMenuExtenderPlaceHolderToolStripSeparator,
                    "pageTree_Page",
                    pageContextMenuExtenderMenu_NeedContext);
            }
        }
        #endregion


        #region [====== DoUpdateUI =======]
        /// <summary>
        /// Nothing runs unless the controller accepts this update request. Only the block for the
        /// strip currently attached to the tree is refreshed, because configureContextMenuStrips
        /// attaches at most one strip at a time. The update is then passed on to the main form.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (UuiController.ShouldProcess(information))
            {
                base.DoUpdateUI(information);

                // Shared UI state (project loaded, role flags, tree selection info) that all
                // enable checks below read from.
                var stateCtx = MainHost.Current.CommonUIStateContext;

                if (treeView.ContextMenuStrip == rootContextMenuStrip)
                {
                    // A new project folder can be inserted only when a project is loaded and the
                    // root node is selected.
                    insertNewProjectFolderToolStripMenuItem.Enabled = stateCtx.IsWebProjectLoaded && stateCtx.PageTreeSelectionInfo.SelectionMode == TreeSelectionMode.Root;
                    // The import item is hidden rather than disabled. It needs the same conditions
                    // as inserting a folder, plus the ImportWebProject license feature.
                    this.importExistingWebprojectIntoNewProjectFolderToolStripMenuItem.Visible = stateCtx.IsWebProjectLoaded && stateCtx.PageTreeSelectionInfo.SelectionMode == TreeSelectionMode.Root && MainHost.Current.LicenseManager.HasFeature(FeatureTypes.ImportWebProject);

                    settingsToolStripMenuItem.Enabled = UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.EditWebSettings);

                    this.userManagementToolStripMenuItem.Enabled = UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.ShowUserManagement);
                    // User management is hidden whenever the routing engine reports it disabled,
                    // so its visibility always follows its enabled state.
                    this.userManagementToolStripMenuItem.Visible = this.userManagementToolStripMenuItem.Enabled;

                    refreshViewToolStripMenuItem.Enabled = true;
                }

                // Project-folder menu states. Paste needs a page on the producer clipboard. Delete
                // depends only on the administrator flag.
                if (treeView.ContextMenuStrip == projectFolderContextMenuStrip)
                {
                    projectFolderPropertiesToolStripMenuItem.Enabled = stateCtx.IsWebProjectLoaded && stateCtx.PageTreeSelectionInfo.SelectionMode == TreeSelectionMode.ProjectFolder;
                    insertNewPageToProjectFolderToolStripMenuItem.Enabled = stateCtx.IsWebProjectLoaded && stateCtx.PageTreeSelectionInfo.SelectionMode == TreeSelectionMode.ProjectFolder;
                    pasteToProjectFolderToolStripMenuItem.Enabled = stateCtx.IsWebProjectLoaded && ProducerClipboard.IsPageOnClipboard;
                    deleteProjectFolderToolStripMenuItem.Enabled = stateCtx.IsAdministrator;
                    // Moving needs at least one sibling to swap with. For example, a count of 1
                    // (the folder alone) disables both move items, while a count of 2 enables
                    // them.
                    moveProjecFolderUpToolStripMenuItem.Enabled = stateCtx.PageTreeSelectionInfo.NodeSiblingCount > 1;
                    moveProjecFolderDownToolStripMenuItem.Enabled = stateCtx.PageTreeSelectionInfo.NodeSiblingCount > 1;
                }

                if (treeView.ContextMenuStrip == pageContextMenuStrip)
                {
                    // Page menu states. Most items require a loaded project and a page selection.
                    // Move and sort items defer to the routing engine's enabled state for their
                    // commands.
                    pagePropertiesToolStripMenuItem.Enabled = stateCtx.IsWebProjectLoaded && stateCtx.PageTreeSelectionInfo.SelectionMode == TreeSelectionMode.Page;
                    showEditorPreviewOfCurrentPageToolStripMenuItem.Enabled = stateCtx.IsWebProjectLoaded && UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.ShowPageLatestWorkflowPreview);
                    // Inserting a sub page is left enabled unconditionally while this strip is
                    // attached. Access and license checks happen in the click handler.
                    insertNewPageToolStripMenuItem.Enabled = true;
                    cutPageToolStripMenuItem.Enabled = stateCtx.IsWebProjectLoaded && stateCtx.PageTreeSelectionInfo.SelectionMode == TreeSelectionMode.Page;
                    copyPageToolStripMenuItem.Enabled = stateCtx.IsWebProjectLoaded && stateCtx.PageTreeSelectionInfo.SelectionMode == TreeSelectionMode.Page;
                    pastePageToolStripMenuItem.Enabled = stateCtx.IsWebProjectLoaded && stateCtx.PageTreeSelectionInfo.SelectionMode == TreeSelectionMode.Page && ProducerClipboard.IsPageOnClipboard;
                    deletePageToolStripMenuItem.Enabled = stateCtx.IsWebProjectLoaded && stateCtx.PageTreeSelectionInfo.SelectionMode == TreeSelectionMode.Page;
                    setActiveinactiveToolStripMenuItem.Enabled = stateCtx.IsWebProjectLoaded && stateCtx.PageTreeSelectionInfo.SelectionMode == TreeSelectionMode.Page;
                    copyUrlToolStripMenuItem.Enabled = stateCtx.IsWebProjectLoaded && stateCtx.PageTreeSelectionInfo.SelectionMode == TreeSelectionMode.Page;
                    movePageUpToolStripMenuItem.Enabled = UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.MoveUp);
                    movePageDownToolStripMenuItem.Enabled = UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.MoveDown);
                    // A single routed SortChildPages check sets both the page-level and
                    // folder-level sort items.
                    sortPageChildPagesToolStripMenuItem.Enabled = sortProjectFolderChildPagesToolStripMenuItem.Enabled = UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.SortChildPages);
                }

                // Forwards the same update information to the main form when one exists, so its
                // toolbar and menus refresh together with this control.
                if (MainHost.Current != null && MainHost.Current.MainForm != null)
                {
                    MainHost.Current.MainForm.DoUpdateUI(information);
                }
            }
        }

        /// <summary>
        /// Re-runs the selection logic with null arguments. configureContextMenuStrips then
        /// receives a null node and detaches the context menu, and AfterSelect subscribers receive
        /// null sender and event args.
        /// </summary>
        public void NotifyPageChanged()
        {
            pageTreeView_AfterSelect(null, null);
        }
        #endregion

        #region [====== Sort Child Nodes =======]

        /// <summary>
        /// Sorts the siblings of the given node, that is, the children of its parent, and not the
        /// node's own children. The node's tag is captured before the node and page variables are
        /// moved up to the parent. After the dialog, the selection can then be restored to the same
        /// item, matched by ID and node type. The parent must exist: CheckCommandEnabled only
        /// enables sorting when the selected node has a parent with more than one child.
        /// </summary>
        private void sortTreeChildNodes(TreeNode node, WebPage page)
        {

            NodeTagWrapper currentWrapperTag = (NodeTagWrapper) node.Tag;

            // From here on, node and page refer to the parent tree node and the parent page or
            // project folder whose children are being sorted.
            node = node.Parent;
            page = page.ParentPageOrProjectFolder;

            // Makes sure the parent's dynamic children are loaded before the dialog works on the
            // parent's child list.
            treeView.CheckRefreshDynamicChildren(node);

            using (var form = new SortTreeNodeChildsForm())
            {
                form.Initialize(page);
                if (form.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    // Rebuilds the parent's child nodes so they show the new order. The old node
                    // objects are replaced, which is why the search below goes by tag and not by
                    // reference.
                    treeView.ReloadChildren(node);

                    foreach (TreeNode currentNode in node.Nodes)
                    {
                        var currentNodeTag = (NodeTagWrapper) currentNode.Tag;

                        // Both ID and node type must match. For example, a page with ID 12 that is
                        // selected before sorting is reselected only if a child node also carries
                        // ID 12 with the same node type.
                        if (currentNodeTag.ID == currentWrapperTag.ID &&
                            currentNodeTag.NodeType == currentWrapperTag.NodeType)
                        {
                            treeView.SelectedNode = currentNode;
                            PerformUpdateUI();
                            return;
                        }
                    }

                    // If selected node not found:

                    treeView.SelectedNode = node;
                    // When no matching child exists after reloading, the parent node is selected
                    // instead. The UI is updated in both cases.
                    PerformUpdateUI();
                }
            }
        }
        #endregion       

        #region [=============== Interface Members ====================]

        /// <summary>
        /// Typed access to the tree control. The routing methods read the selection info through
        /// this property.
        /// </summary>
        public CorePageTreeControl TreeView
        {
            get { return this.treeView; }
        }


        /// <summary>
        /// Answers the routing engine's enable query for the commands this tree owns and returns
        /// WasProcessed for them. Any other command returns ContinueRouting, so the engine can ask
        /// other targets. Almost every command needs an open project, which means loaded and not
        /// empty.
        /// </summary>
        public UICommandResultInformation CheckCommandEnabled(
            ref bool isEnabled, 
            UICommand command, 
            UICommandArgs args)
        {
            // An empty project counts as not open, so every check below that tests open is false
            // for it.
            bool open = MainHost.Current.WebProject.IsLoaded && (!MainHost.Current.WebProject.IsEmpty);
            var selection = this.TreeView.SelectionInfo;

            if (command == AppCommandTypes.Copy)
            {
                isEnabled = open && (selection.SelectionMode == TreeSelectionMode.Page);
                return UICommandResultInformation.WasProcessed;
            }

            if (command == AppCommandTypes.CopyUrl)
            {
                isEnabled = open && (selection.SelectionMode == TreeSelectionMode.Page);
                return UICommandResultInformation.WasProcessed;
            }

            if (command == AppCommandTypes.Cut)
            {
                isEnabled = open && (selection.SelectionMode == TreeSelectionMode.Page);
                return UICommandResultInformation.WasProcessed;
            }

            if (command == AppCommandTypes.Delete)
            {
                isEnabled = open && (selection.SelectionMode == TreeSelectionMode.Page);
                return UICommandResultInformation.WasProcessed;
            }

            if (command == AppCommandTypes.GoBackward)
            {
                isEnabled = open && this.treeView.CanNavigateBackward;
                return UICommandResultInformation.WasProcessed;
            }

            if (command == AppCommandTypes.GoForward)
            {
                isEnabled = open && this.treeView.CanNavigateForward;
                return UICommandResultInformation.WasProcessed;
            }

            if (command == AppCommandTypes.InsertNewPage)
            {
                isEnabled = open && (
                    (selection.SelectionMode == TreeSelectionMode.ProjectFolder)   ||
                    (selection.SelectionMode == TreeSelectionMode.Page));
                return UICommandResultInformation.WasProcessed;
            }

            if (command == AppCommandTypes.MoveDown)
            {
                // Moving a page needs a page selection and more than one sibling. For example, an
                // only child (count 1) cannot move, while one of three siblings can.
                isEnabled = open && (selection.SelectionMode == TreeSelectionMode.Page) && (selection.NodeSiblingCount > 1);
                return UICommandResultInformation.WasProcessed;
            }

            if (command == AppCommandTypes.MoveUp)
            {
                isEnabled = open && (selection.SelectionMode == TreeSelectionMode.Page) && (selection.NodeSiblingCount > 1);
                return UICommandResultInformation.WasProcessed;
            }

            if (command == AppCommandTypes.SetActiveInactive)
            {
                isEnabled = open && (selection.SelectionMode == TreeSelectionMode.Page);
                return UICommandResultInformation.WasProcessed;
            }

            if (command == AppCommandTypes.SortChildPages)
            {
                // Unlike the other checks, this reads the shared state context and also sets the
                // folder sort menu item as a side effect. The tree must have focus, and the
                // selected node needs a parent with at least two children, which
                // sortTreeChildNodes relies on.
                isEnabled = sortProjectFolderChildPagesToolStripMenuItem.Enabled =
                    MainHost.Current.CommonUIStateContext.IsWebProjectLoaded && 
                    MainHost.Current.CommonUIStateContext.IsWebMaster &&
                    treeView.SelectedNode != null &&
                    treeView.ContainsFocus &&
                    treeView.SelectedNode.Parent != null &&
                    treeView.SelectedNode.Parent.Nodes.Count > 1;
                return UICommandResultInformation.WasProcessed;
            }

            // Paste is enabled only when a project folder or page is selected and a page is on the
            // producer clipboard. Every other case ends with isEnabled false.
            if (command == AppCommandTypes.Paste)
            {
                if (open &&
                    ((selection.SelectionMode == TreeSelectionMode.ProjectFolder) ||
                     (selection.SelectionMode == TreeSelectionMode.Page)))
                {
                    if (ProducerClipboard.IsPageOnClipboard)
                    {
                        isEnabled = true;
                        return UICommandResultInformation.WasProcessed;
                    }
                }

                isEnabled = false;
                return UICommandResultInformation.WasProcessed;
            }

            if (command == AppCommandTypes.Properties)
            {
                isEnabled = open && (
                    (selection.SelectionMode == TreeSelectionMode.ProjectFolder)   ||
                    (selection.SelectionMode == TreeSelectionMode.Page));

                return UICommandResultInformation.WasProcessed;
            }

            return UICommandResultInformation.ContinueRouting;
        }


        /// <summary>
        /// Carries out a routed command. Most branches call PerformClick on the matching menu item,
        /// so the item's click handler does the work with its access and license checks. Where both
        /// a folder and a page item exist, the choice is made by selection mode. Unhandled commands
        /// return ContinueRouting.
        /// </summary>
        public UICommandResultInformation ExecuteCommand(
            UICommand command,
            UICommandArgs args)
        {
            var selection = this.TreeView.SelectionInfo;

            if (command == AppCommandTypes.Copy)
            {
                this.copyPageToolStripMenuItem.PerformClick();
                return UICommandResultInformation.WasProcessed;   
            }

            if (command == AppCommandTypes.CopyUrl)
            {
                this.copyUrlToolStripMenuItem.PerformClick();
                return UICommandResultInformation.WasProcessed;
            }

            if (command == AppCommandTypes.Cut)
            {
                this.cutPageToolStripMenuItem.PerformClick();
                return UICommandResultInformation.WasProcessed;
            }

            if (command == AppCommandTypes.Delete)
            {
                if (selection.SelectionMode == TreeSelectionMode.ProjectFolder)
                {
                    this.deletePageToolStripMenuItem.PerformClick();
                }
                else
                {
                    this.deleteProjectFolderToolStripMenuItem.PerformClick();
                }
                return UICommandResultInformation.WasProcessed;
            }

            // Back and forward navigation go straight to the tree control's history. No menu item
            // exists for them.
            if (command == AppCommandTypes.GoBackward)
            {
                this.treeView.NavigateBackward();
                return UICommandResultInformation.WasProcessed;
            }

            if (command == AppCommandTypes.GoForward)
            {
                this.treeView.NavigateForward();
                return UICommandResultInformation.WasProcessed;
            }

            if (command == AppCommandTypes.InsertNewPage)
            {
                if (selection.SelectionMode == TreeSelectionMode.ProjectFolder)
                {
                    this.insertNewPageToProjectFolderToolStripMenuItem.PerformClick();
                }
                else
                {
                    this.insertNewPageToolStripMenuItem.PerformClick();
                }
                return UICommandResultInformation.WasProcessed;
            }

            if (command == AppCommandTypes.MoveDown)
            {
                if (selection.SelectionMode == TreeSelectionMode.ProjectFolder)
                {
                    moveProjecFolderDownToolStripMenuItem.PerformClick();
                }
                else
                {
                    this.movePageDownToolStripMenuItem.PerformClick();
                }
                return UICommandResultInformation.WasProcessed;
            }

            if (command == AppCommandTypes.SetActiveInactive)
            {
                this.setActiveinactiveToolStripMenuItem.PerformClick();
                return UICommandResultInformation.WasProcessed;
            }

            if (command == AppCommandTypes.MoveUp)
            {
                if (selection.SelectionMode == TreeSelectionMode.ProjectFolder)
                {
                    moveProjecFolderUpToolStripMenuItem.PerformClick();
                }
                else
                {
                    this.movePageUpToolStripMenuItem.PerformClick();
                }
                return UICommandResultInformation.WasProcessed;
            }

            // The choice of sort item depends on which strip is attached to the tree, not on the
            // selection mode. Both items end in sortTreeChildNodes, differing only in whether the
            // selected project folder or the selected page is passed.
            if (command == AppCommandTypes.SortChildPages)
            {
                if (treeView.ContextMenuStrip == projectFolderContextMenuStrip)
                {
                    sortProjectFolderChildPagesToolStripMenuItem.PerformClick();
                }
                else
                {
                    sortPageChildPagesToolStripMenuItem.PerformClick();
                }
                return UICommandResultInformation.WasProcessed;
            }

            // Paste always goes through the page paste item, whose handler uses the selected
            // folder or page as the target.
            if (command == AppCommandTypes.Paste)
            {
                this.pastePageToolStripMenuItem.PerformClick();
                return UICommandResultInformation.WasProcessed;
            }

            // Properties go to the settings for the root, to the folder dialog for a project
            // folder, and to the page dialog in every other mode.
            if (command == AppCommandTypes.Properties)
            {
                if (selection.SelectionMode == TreeSelectionMode.Root)
                {
                    this.settingsToolStripMenuItem.PerformClick();
                }
                else if (selection.SelectionMode == TreeSelectionMode.ProjectFolder)
                {
                    this.projectFolderPropertiesToolStripMenuItem.PerformClick();
                }
                else
                {
                    this.pagePropertiesToolStripMenuItem.PerformClick();
                }

                return UICommandResultInformation.WasProcessed;
            }

            return UICommandResultInformation.ContinueRouting;
        }

        /// <summary>
        /// The control the routing engine watches, here the inner tree rather than this user
        /// control.
        /// </summary>
        public Control ObservableControl
        {
            get { return this.treeView; }
        }


        #endregion

        #region [==== Event definitions ====]
        /// <summary>
        /// Raised from pageTreeView_AfterSelect after the context menu is configured. It is also
        /// raised with null arguments from NotifyPageChanged.
        /// </summary>
        public event TreeViewEventHandler AfterSelect;
        #endregion

        /// <summary>
        /// Passes focus on to the inner tree, so keyboard input reaches the tree when the user
        /// control itself is focused.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);

            if (this.treeView != null)
            {
                this.treeView.Focus();
            }
        }

        /// <summary>
        /// Hooks the hosting form's Closing event at load time, when FindForm can return the
        /// containing form. The hook is skipped when no form is found.
        /// </summary>
        private void mainPageTreeUserControl_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                var form = this.FindForm();
                if (form != null)
                {
                    form.Closing += new CancelEventHandler(mainPageTreeUserControl_Closing);
                }
            }
        }

        /// <summary>
        /// Once the form starts closing, selection changes are ignored, so pageTreeView_AfterSelect
        /// no longer reconfigures menus or raises AfterSelect during teardown.
        /// </summary>
        private void mainPageTreeUserControl_Closing(object sender, CancelEventArgs e)
        {
            this.treeView.IgnoreSelectionChanges = true;
        }

        /// <summary>
        /// Each Opening handler refreshes item states just before the strip is shown, so the enable
        /// logic in DoUpdateUI reflects the current selection and clipboard.
        /// </summary>
        private void rootContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            PerformUpdateUI();
        }

        private void projectFolderContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            PerformUpdateUI();
        }

        private void pageContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            PerformUpdateUI();
        }

        /// <summary>
        /// Runs only while selection changes are not suppressed (see the closing and paste-copy
        /// paths). It marks routing state dirty so enabled checks are re-evaluated, attaches the
        /// matching context menu, notifies subscribers and then updates the UI.
        /// </summary>
        private void pageTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (!this.treeView.IgnoreSelectionChanges)
            {
                UICommandRoutingEngine.Current.NotifyStateDirty();

                this.configureContextMenuStrips((e == null) ? null : e.Node);

                if (this.AfterSelect != null)
                {
                    this.AfterSelect(sender, e);
                }

                PerformUpdateUI();
            }
        }

        /// <summary>
        /// Attaches the strip that matches the tree's selection mode, or none. The default action
        /// item in each strip is bolded when double-click opens properties, matching
        /// pageTreeView_DoubleClick. A new Font is created on every call.
        /// </summary>
        private void configureContextMenuStrips(TreeNode node)
        {
            if (this.TreeView.AllowContextMenu)
            {
                if (this.Host.RuntimeBaseConfiguration.DoubleClickOnPageTreeOpensProperties)
                {
                    // Default menu items in bold
                    this.settingsToolStripMenuItem.Font =
                        this.projectFolderPropertiesToolStripMenuItem.Font =
                        this.pagePropertiesToolStripMenuItem.Font = new Font(this.Font, FontStyle.Bold);
                }
                else
                {
                    // Standard font for all menu items
                    this.settingsToolStripMenuItem.Font =
                        this.projectFolderPropertiesToolStripMenuItem.Font =
                        this.pagePropertiesToolStripMenuItem.Font = new Font(this.Font, FontStyle.Regular);
                }

                // A null node, as passed from NotifyPageChanged, leaves the tree without a context
                // menu.
                if (node == null)
                {
                    this.treeView.ContextMenuStrip = null;
                }
                else
                {
                    switch (this.treeView.SelectionInfo.SelectionMode)
                    {
                        case TreeSelectionMode.None:
                            this.treeView.ContextMenuStrip = null;
                            break;

                        case TreeSelectionMode.ExternalLink:
                            this.treeView.ContextMenuStrip = null;
                            break;

                        case TreeSelectionMode.Root:
                            this.treeView.ContextMenuStrip = this.rootContextMenuStrip;
                            break;

                        case TreeSelectionMode.ProjectFolder:
                            this.treeView.ContextMenuStrip = this.projectFolderContextMenuStrip;
                            break;

                        case TreeSelectionMode.Page:
                            this.treeView.ContextMenuStrip = this.pageContextMenuStrip;
                            break;

                        // A selection mode without a case here throws, so adding a mode requires
                        // adding its case.
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                }
            }
            else
            {
                // When the tree does not allow context menus, none is attached, and DoUpdateUI
                // then updates none of the three blocks.
                this.treeView.ContextMenuStrip = null;
            }
        }

        /// <summary>
        /// Edits the selected page inside an access-check scope. On OK it stores the page and
        /// refreshes its node. If the page's preview build state is up to date, it routes
        /// ShowPageInPreview with the page passed under the "page" key.
        /// </summary>
        private void pagePropertiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WebPage page = this.treeView.SelectedPage;

            using (MainHost.Current.WebProject.AccessControlCentral.Check(
                AccessOperation.Edit, page, OutputInformation.All))
            {
                using (var form = new PageEditForm())
                {
                    form.ElementToEdit = page;
                    if (form.ShowDialog(this.ParentForm) == DialogResult.OK)
                    {
                        page.Store(OutputInformation.All);
                        this.TreeView.UpdateChildPage(this.treeView.SelectedNode, page);

                        if (page.PreviewBuildState == PageBuildState.UpToDate)
                        {
                            UICommandArgs args = new UICommandArgs();
                            args.Values["page"] = page;

                            UICommandRoutingEngine.Current.ExecuteCommand(
                            AppCommandTypes.ShowPageInPreview,
                            args);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Creates a sub page of the selected page. The page-count license limit is checked first,
        /// then the AddSubPages access. The new page is stored only after the dialog returns OK.
        /// Cancelling discards the factored page without storing it.
        /// </summary>
        private void insertNewPageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MainHost.Current.LicenseManager.CheckFeatureLimit(FeatureTypes.MaxPages);

            using (MainHost.Current.WebProject.AccessControlCentral.Check(
                PageAccessOperation.AddSubPages, this.treeView.SelectedPage, OutputInformation.All))
            {
                var parent = this.treeView.SelectedPage;
                var page = WebPageManager.FactorNewPage(parent);

                using (var form = new PageEditForm())
                {
                    form.ElementToEdit = page;
                    if (form.ShowDialog(this.ParentForm) == DialogResult.OK)
                    {
                        // Places the new page after its siblings. For example, if the highest
                        // existing child position is 4, the new page gets 5.
                        page.OrderPosition = MainHost.Current.WebProject.PageManager.GetHighestChildPagePosition(parent) + 1;
                        page.Store(OutputInformation.All);

                        new WebPageController(MainHost.Current.WebProject).AddDefaultArticleToPage(page);

                        // Stores first, then adds a default article, then pushes sub-page
                        // permissions for the current user. The page must already be stored before
                        // these steps act on it.
                        MainHost.Current.WebProject.PageManager.PushSubPagePermissionDown(
                            page,
                            MainHost.Current.WebProject.Settings.CurrentUser,
                            true,
                            OutputInformation.All);

                        // When refreshing dynamic children reports true, the refreshed child list
                        // is assumed to contain the new page already, and its last node is
                        // selected. Otherwise a node for the page is inserted explicitly and
                        // selected.
                        if (this.TreeView.CheckRefreshDynamicChildren(this.treeView.SelectedNode))
                        {
                            this.treeView.SelectedNode = this.treeView.SelectedNode.LastNode;
                        }
                        else
                        {
                            var newChildNode = this.TreeView.InsertChildPage(this.treeView.SelectedNode, page);
                            this.treeView.SelectedNode = newChildNode;
                        }
                        this.treeView.Focus();
                    }
                }
            }
        }
        /// <summary>
        /// Same flow as inserting a sub page, but the parent is looked up as a project folder by
        /// the selected ID, and the new page is positioned after that folder's existing children.
        /// </summary>
        private void insertNewPageToProjectFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MainHost.Current.LicenseManager.CheckFeatureLimit(FeatureTypes.MaxPages);

            using (MainHost.Current.WebProject.AccessControlCentral.Check(
                PageAccessOperation.AddSubPages, this.treeView.SelectedPage, OutputInformation.All))
            {
                int selectedPageID = this.treeView.SelectedPageID;
                var parent = MainHost.Current.WebProject.PageManager.GetProjectFolderByID(selectedPageID);
                var page = WebPageManager.FactorNewPage(parent);

                using (var form = new PageEditForm())
                {
                    form.ElementToEdit = page;
                    if (form.ShowDialog(this.ParentForm) == DialogResult.OK)
                    {
                        page.OrderPosition = MainHost.Current.WebProject.PageManager.GetHighestChildPagePosition(parent) + 1;
                        page.Store(OutputInformation.All);

                        new WebPageController(MainHost.Current.WebProject).AddDefaultArticleToPage(page);

                        MainHost.Current.WebProject.PageManager.PushSubPagePermissionDown(
                            page,
                            MainHost.Current.WebProject.Settings.CurrentUser,
                            true,
                            OutputInformation.All);

                        if (this.TreeView.CheckRefreshDynamicChildren(this.treeView.SelectedNode))
                        {
                            this.treeView.SelectedNode = this.treeView.SelectedNode.LastNode;
                        }
                        else
                        {
                            var newChildNode = this.TreeView.InsertChildPage(this.treeView.SelectedNode, page);
                            this.treeView.SelectedNode = newChildNode;
                        }
                        this.treeView.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Shows the delete dialog for the selected page inside a delete-access scope. OK removes
        /// the node through the tree control. Retry calls the dialog's Goto.
        /// </summary>
        private void deletePageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (MainHost.Current.WebProject.AccessControlCentral.Check(
                AccessOperation.Delete, this.treeView.SelectedPage, OutputInformation.All))
            {
                WebPage page = this.treeView.SelectedPage;

                var form = new DeleteUsedElementForm();
                form.SetElement(page);

                DialogResult dialogResult = form.ShowDialog(this.FindForm());
                if (dialogResult == DialogResult.OK)
                {
                    this.TreeView.Delete(this.treeView.SelectedNode);
                }
                else if (dialogResult == DialogResult.Retry)
                {
                    form.Goto();
                }
            }
        }

        /// <summary>
        /// Refreshes the whole view in four progress steps. It records the current page selection,
        /// clears the permission cache and the application caches, and then refills the tree. The
        /// selection is recorded before the refill runs.
        /// </summary>
        private void refreshViewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (var progress = new LongProgressGuiSingleThreaded(this.FindForm(), LongProgressGuiSingleThreaded.CancelMode.Cancel))
            {
                this.TreeView.StoreCurrentPageSelection();

                progress.Step();

                MainHost.Current.WebProject.PermissionManager.ClearCache();

                progress.Step();

                MainHost.Current.ApplicationCacheManager.ClearAll();

                progress.Step();

                this.TreeView.Fill();

                progress.Step();
            }
        }

        /// <summary>
        /// All four move handlers call the same DoMovePage with the selected node. Pages and
        /// project folders differ only in which menu item triggers the call.
        /// </summary>
        private void movePageUpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.TreeView.DoMovePage(this.treeView.SelectedNode, MoveDirection.Up);
        }

        private void movePageDownToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.TreeView.DoMovePage(this.treeView.SelectedNode, MoveDirection.Down);
        }

        private void moveProjecFolderUpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.TreeView.DoMovePage(this.treeView.SelectedNode, MoveDirection.Up);
        }

        private void moveProjecFolderDownToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.TreeView.DoMovePage(this.treeView.SelectedNode, MoveDirection.Down);
        }

        /// <summary>
        /// Creates a top-level project folder after the folder-count license check and a
        /// create-access check. GetHighestChildPagePosition(null) is used to append it after the
        /// existing folders. For example, highest 2 gives position 3.
        /// </summary>
        private void insertNewProjectFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MainHost.Current.LicenseManager.CheckFeatureLimit(FeatureTypes.MaxProjectFolders);

            using (MainHost.Current.WebProject.AccessControlCentral.Check(
                AccessOperation.Create, this.treeView.SelectedPage, OutputInformation.All))
            {
                var page = MainHost.Current.WebProject.PageManager.FactorNewProjectFolder();

                using (var form = new ProjectFolderEditFormNew())
                {
                    form.ElementToEdit = page;
                    if (form.ShowDialog(this.ParentForm) == DialogResult.OK)
                    {
                        page.OrderPosition = MainHost.Current.WebProject.PageManager.GetHighestChildPagePosition(null) + 1;
                        page.Store(OutputInformation.All);

                        var newChildNode = this.TreeView.InsertChildPage(this.treeView.SelectedNode, page);
                        // The new folder node is shown in bold, and four spaces are appended to
                        // its text.
                        newChildNode.NodeFont = new Font(this.Font, FontStyle.Bold);
                        newChildNode.Text += "    ";
                        this.treeView.SelectedNode = newChildNode;

                        // Clears the application caches and invalidates the data querier's cache
                        // after the folder is inserted.
                        MainHost.Current.ApplicationCacheManager.ClearAll();
                        MainHost.Current.WebProject.DataQuerier.CacheManager.InvalidateData();

                        PerformUpdateUI();
                    }
                }
            }
        }

        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MainHost.Current.MainForm.EditWebSettings();
        }

        private void userManagementToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MainHost.Current.MainForm.ShowUserManagement();
        }

        /// <summary>
        /// Looks the project folder up by the selected ID, edits it, and on OK stores it and
        /// refreshes its tree node.
        /// </summary>
        private void projectFolderPropertiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (MainHost.Current.WebProject.AccessControlCentral.Check(
                AccessOperation.Edit, this.treeView.SelectedPage, OutputInformation.All))
            {
                var page = MainHost.Current.WebProject.PageManager.GetProjectFolderByID(this.treeView.SelectedPageID);

                using (var form = new ProjectFolderEditFormNew())
                {
                    form.ElementToEdit = page;
                    if (form.ShowDialog(this.ParentForm) == DialogResult.OK)
                    {
                        page.Store(OutputInformation.All);
                        this.TreeView.UpdateChildPage(this.treeView.SelectedNode, page);
                    }
                }
            }
        }

        /// <summary>
        /// Delegates to the page paste handler, which pastes under the selected project folder when
        /// one is selected.
        /// </summary>
        private void pasteToProjectFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.pastePageToolStripMenuItem.PerformClick();
        }

        /// <summary>
        /// Same dialog flow as deleting a page, but the dialog is disposed and a wait cursor is
        /// shown while the node is deleted.
        /// </summary>
        private void deleteProjectFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (MainHost.Current.WebProject.AccessControlCentral.Check(
                AccessOperation.Delete, this.treeView.SelectedPage, OutputInformation.All))
            {
                WebPage page = this.treeView.SelectedPage;

                using (var form = new DeleteUsedElementForm())
                {
                    form.SetElement(page);

                    DialogResult dialogResult = form.ShowDialog(this.FindForm());
                    if (dialogResult == DialogResult.OK)
                    {
                        using (new WaitCursor(this))
                        {
                            this.TreeView.Delete(this.treeView.SelectedNode);
                        }
                    }
                    else if (dialogResult == DialogResult.Retry)
                    {
                        form.Goto();
                    }
                }
            }
        }

        /// <summary>
        /// Puts the selected page ID on the producer clipboard as a move (false = not a copy). The
        /// delete-access check applies because a later paste moves the page away. Routing state is
        /// marked dirty so Paste gets enabled.
        /// </summary>
        private void cutPageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (MainHost.Current.WebProject.AccessControlCentral.Check(
                AccessOperation.Delete, this.treeView.SelectedPage, OutputInformation.All))
            {
                ProducerClipboard.PutPageOnClipboard(this.TreeView.SelectedPageID, false);
                UICommandRoutingEngine.Current.NotifyStateDirty();
            }
        }

        /// <summary>
        /// Puts the selected page ID on the producer clipboard as a copy (true) and marks routing
        /// state dirty so Paste is re-evaluated.
        /// </summary>
        private void copyPageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            {
                using (new WaitCursor(this))
                {
                    ProducerClipboard.PutPageOnClipboard(this.TreeView.SelectedPageID, true);
                    UICommandRoutingEngine.Current.NotifyStateDirty();
                }
            }
        }

        /// <summary>
        /// Pastes clipboard pages under the selected node. Only the first ID from the clipboard is
        /// used. A copy deep-copies and stores the page as a new child. A cut moves the existing
        /// node and clears the clipboard. If no page is on the clipboard, a page item is forwarded
        /// to the visible area item list instead.
        /// </summary>
        private void pastePageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MainHost.Current.LicenseManager.CheckFeatureLimit(FeatureTypes.MaxPages);

            using (MainHost.Current.WebProject.AccessControlCentral.Check(
                PageAccessOperation.AddSubPages, this.treeView.SelectedPage, OutputInformation.All))
            {
                IntCollection pageIDs;
                bool isCopy;

                if (ProducerClipboard.GetPagesFromClipboard(out pageIDs, out isCopy))
                {
                    // Processes pending window messages before the long copy or move begins.
                    System.Windows.Forms.Application.DoEvents();

                    var originalPage = MainHost.Current.WebProject.PageManager.GetPageByID(pageIDs[0]);

                    if (isCopy)
                    {
                        TreeNode newChildNode;

                        using (var progress = new LongProgressGuiSingleThreaded(
                            this.FindForm(), Resources.Str_UIMain_CopyingPages, LongProgressGuiSingleThreaded.CancelMode.Cancel))
                        {
                            // Selection events are suppressed while nodes change during the copy.
                            // They are restored in finally, so an exception in the copy cannot
                            // leave the tree ignoring selections.
                            this.treeView.IgnoreSelectionChanges = true;

                            try
                            {
                                var copiedPage = MainHost.Current.WebProject.PageManager.FactorNewPage();

                                // The copy is attached under the selected project folder if one is
                                // selected, otherwise under the selected page. The progress window
                                // reports and can cancel the deep copy.
                                copiedPage.CopyAndStoreDeepFrom(
                                    originalPage,
                                    this.TreeView.IsProjectFolderSelected ? this.TreeView.SelectedProjectFolder : this.TreeView.SelectedPage,
                                    progress,
                                    OutputInformation.All);

                                MainHost.Current.WebProject.PageManager.PushSubPagePermissionDown(
                                    copiedPage,
                                    MainHost.Current.WebProject.Settings.CurrentUser,
                                    true,
                                    OutputInformation.All);

                                newChildNode = this.TreeView.InsertChildPage(this.treeView.SelectedNode, copiedPage);
                            }
                            finally
                            {
                                this.treeView.IgnoreSelectionChanges = false;
                            }
                        }

                        // Selecting the new node after suppression ends runs the normal
                        // AfterSelect logic. Its dynamic children are then loaded and shown
                        // expanded.
                        newChildNode.EnsureVisible();
                        TreeView.SelectedNode = newChildNode;
                        this.TreeView.RefreshDynamicChildren(newChildNode);
                        newChildNode.Expand();
                    }
                    else
                    {
                        // A cut moves the existing tree node of the original page under the
                        // selected node, then selects it and expands it.
                        var node = this.TreeView.GetNodeByItem(null, originalPage);

                        this.TreeView.MoveTo(node, this.treeView.SelectedNode);

                        node.EnsureVisible();
                        TreeView.SelectedNode = node;
                        node.Expand();

                        MainHost.Current.WebProject.PageManager.PushSubPagePermissionDown(
                            originalPage,
                            MainHost.Current.WebProject.Settings.CurrentUser,
                            true,
                            OutputInformation.All);

                        // Clears the system clipboard after the move.
                        Clipboard.Clear();
                    }
                }
                else if ((ProducerClipboard.IsPageItemOnClipboard) && MainHost.Current.MainForm.AreaTabControl.AreaPageItemListVisible)
                {
                    MainHost.Current.MainForm.AreaTabControl.AreaPageItemList.ExecuteCommand(
                        AppCommandTypes.Paste,
                        UICommandArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Flips the selected page's active flag, stores it and refreshes its node so the tree
        /// shows the new state.
        /// </summary>
        private void setActiveinactiveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (MainHost.Current.WebProject.AccessControlCentral.Check(
                AccessOperation.Edit, this.treeView.SelectedPage, OutputInformation.All))
            {
                WebPage page = this.TreeView.SelectedPage;

                page.IsActive = !page.IsActive;

                page.Store(OutputInformation.All);
                this.TreeView.UpdateChildPage(this.treeView.SelectedNode, page);
            }
        }

        /// <summary>
        /// Puts the object ID string of the selected page or project folder on the system
        /// clipboard. Nothing is copied when no node is selected or another mode is selected.
        /// </summary>
        private void copyUrlToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (MainHost.Current.WebProject.AccessControlCentral.Check(
                AccessOperation.Edit, this.treeView.SelectedPage, OutputInformation.All))
            {
                TreeNode selectedNode = this.treeView.SelectedNode;

                if (selectedNode != null)
                {
                    if ((this.treeView.SelectionInfo.SelectionMode == TreeSelectionMode.Page) || (this.treeView.SelectionInfo.SelectionMode == TreeSelectionMode.ProjectFolder))
                    {
                        var objectIDString = WebHelper.BuildObjectIDString(this.TreeView.SelectedPage);

                        Clipboard.SetText(objectIDString);
                    }
                }
            }
        }

        /// <summary>
        /// The external handler takes precedence. Without one, a double-click routes the Properties
        /// command only when the configuration enables it and a node is selected. For this tree,
        /// ExecuteCommand then picks settings, folder or page properties.
        /// </summary>
        private void pageTreeView_DoubleClick(object sender, EventArgs e)
        {
            var externalHandler = this.ExternalDoubleClickHandler;

            if (externalHandler != null)
            {
                externalHandler();
            }
            else
            {
                if (this.Host.RuntimeBaseConfiguration.DoubleClickOnPageTreeOpensProperties)
                {
                    // Double click shows the properties
                    var selectedNode = this.treeView.SelectedNode;
                    if (selectedNode != null)
                    {
                        UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.Properties);
                    }
                }
            }
        }

        /// <summary>
        /// The four preview and generate items simply route their commands through the engine and
        /// leave the actual work to other targets.
        /// </summary>
        private void generatePageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.GenerateCurrentPage);
        }

        private void showEditorPreviewOfCurrentPageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.ShowPageLatestWorkflowPreview);
        }

        private void openCurrentPageInBrowserToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.OpenCurrentPageInBrowser);
        }

        private void switchToIntegratedPreviewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.SwitchToIntegratedPreview);
        }

        /// <summary>
        /// The root extender menu needs no context and gets null.
        /// </summary>
        private object rootContextMenuExtenderMenu_NeedContext()
        {
            return null;
        }

        /// <summary>
        /// The folder and page extender menus receive the selected page ID as their context object.
        /// </summary>
        private object projectFolderContextMenuExtenderMenu_NeedContext()
        {
            return this.treeView.SelectedPageID;
        }

        private object pageContextMenuExtenderMenu_NeedContext()
        {
            return this.treeView.SelectedPageID;
        }

        /// <summary>
        /// Sorts the siblings of the selected folder node. sortTreeChildNodes moves to the parent
        /// of the passed folder.
        /// </summary>
        private void sortProjectFolderChildPagesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            sortTreeChildNodes(this.treeView.SelectedNode, this.TreeView.SelectedProjectFolder);
        }

        /// <summary>
        /// Sorts the siblings of the selected page node under its parent page or folder.
        /// </summary>
        private void sortPageChildPagesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            sortTreeChildNodes(this.treeView.SelectedNode, this.TreeView.SelectedPage);
        }
    }
}
