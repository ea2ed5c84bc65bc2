/*
 * Hosts the page tree of the main window, with its popup menus for project folders, pages and the
 * website header panel, and links that tree to the application's command routing. Each menu click
 * creates a short-lived controller from the Operations namespaces, passes it this control, and
 * calls one method on it. Routed commands go through the same menu items by calling PerformClick,
 * so a menu click and a routed command run the same handler. A selection change goes through
 * handleAfterSelect, which picks the popup for the new selection and stores it in
 * _contextPopupMenuToShow, raises AfterSelect and refreshes the UI. DoUpdateUI enables items only
 * for the menu currently held in that field, so the field must be set before a menu opens and its
 * BeforePopup handler triggers the refresh. No menu opens until SetEnableMainPageTree has created
 * the enabler.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using EltaTor.Common;
using EltaTor.WinForms.Common;
using NorvoFen.ExtendedControls.Core;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.ExtendedControls.Core.Skinning.CustomBar;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Extended;
using NorvoFen.ExtendedControls.Core.Skinning.CustomUserControl;
using NorvoFen.ExtendedControls.Core.Specialized.MainForm.CustomTree;
using NorvoFen.Main.App;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.Main.ContentOperations.Page.Delete;
using NorvoFen.Main.Main.LeftPageSection.Operations.Activate;
using NorvoFen.Main.Main.LeftPageSection.Operations.Add;
using NorvoFen.Main.Main.LeftPageSection.Operations.Copy;
using NorvoFen.Main.Main.LeftPageSection.Operations.Cut;
using NorvoFen.Main.Main.LeftPageSection.Operations.Delete;
using NorvoFen.Main.Main.LeftPageSection.Operations.Edit;
using NorvoFen.Main.Main.LeftPageSection.Operations.Paste;
using NorvoFen.Main.Main.MainWindow.Core;
using NorvoFen.Main.Project.Import;
using NorvoFen.Main.Tools;
using NorvoFen.RuntimeBase.Caching;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBusinessLogic.Layouts.Tools;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using DevExpress.XtraEditors;
using NorvoFen.ExtendedControls.Core.Specialized.MessageBox;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

#endregion

namespace NorvoFen.Main.Main.LeftPageSection
{
    public partial class MainPageTreeUserControl : DevExpressXtraUserControlBase, IUICommandRoutingTarget
    {
        /// <summary>
        /// Popup the tree shows on right-click, and the menu whose items DoUpdateUI configures.
        /// configureContextMenuStrips sets it from the selection mode, and ShowMenuForHeaderPanel
        /// sets it for a moment to a header menu. Null means there is no menu to show.
        /// </summary>
        private DevExpress.XtraBars.PopupMenu _contextPopupMenuToShow;
        /// <summary>
        /// Copy of CommonUIStateContext.InlineEditingAllowsChanges, refreshed on every DoUpdateUI
        /// that gets past its early returns.
        /// </summary>
        private bool _allowContextMenu = true;

        /// <summary>
        /// Header panel handed to every TreeView.Fill call; it stays null until SetHeader is
        /// called.
        /// </summary>
        private Control _myWebsiteHeaderBoxPanel;

        /// <summary>
        /// Stays null until SetEnableMainPageTree runs. While it is null, allowContextMenu is
        /// false, so all four BeforePopup handlers cancel their menu and double-click does nothing.
        /// </summary>
        private MainPageTreeEnabler _pageTreeEnabler;

        private bool allowContextMenu
        {
            get
            {
                // Both conditions must hold. For example, with the enabler attached but inline
                // editing not allowing changes, the result is false and every menu is cancelled.
                return _pageTreeEnabler != null && _allowContextMenu;
            }
        }

        public MainPageTreeUserControl()
        {
            InitializeComponent();

            // Routing registration and the menu helpers are skipped in the designer, where no host
            // or routing engine is available.
            if (!DesignModeHelper.IsDesignMode)
            {
                // Registers this control as a routing target, so the engine can send commands to
                // CheckCommandEnabled and ExecuteCommand.
                UICommandRoutingEngine.Current.AddTarget(this);

                // Each helper is created for one of the four menus and is not kept in a field.
                new PopupMenuCloseHelper(this.headerWith1ProjectFolderPopupMenu);
                new PopupMenuCloseHelper(this.headerWith2OrMoreProjectFolderPopupMenu);

                new PopupMenuCloseHelper(this.projectFolderPopupMenu);
                new PopupMenuCloseHelper(this.pagePopupMenu);
            }
        }

        /// <summary>
        /// Public access to the tree. Code in this class uses this property and the treeView field
        /// for the same control.
        /// </summary>
        public CorePageTreeControl TreeView
        {
            get { return treeView; }
        }

        /// <summary>
        /// Returns early in the designer, while the host is exiting, or when
        /// UuiController.ShouldProcess rejects the information. Otherwise it sets enabled or
        /// visible state on the items of the menu currently held in _contextPopupMenuToShow, then
        /// forwards the refresh to the main form. Some items appear in more than one menu, such as
        /// insertNewProjectFolderToolStripMenuItem, which sits under both insertToolStripMenuItem
        /// and projectFolderMoreToolStripMenuItem. Such an item always shows the state set for
        /// whichever menu was current at the last refresh.
        /// </summary>
        public override void DoUpdateUI(UpdateUIInformation information)
        {
            if (DesignModeHelper.IsDesignMode)
            {
                return;
            }

            if (MainHost.Instance.IsExiting)
            {
                return;
            }
            if (!UuiController.ShouldProcess(information))
            {
                return;
            }

            base.DoUpdateUI(information);

            var commonUIStateContext = MainHost.Instance.CommonUIStateContext;
            var project = MainHost.Instance.Project;

            // allowContextMenu reads this value. The popup handlers call PerformUpdateUI just
            // before they test it.
            _allowContextMenu = commonUIStateContext.InlineEditingAllowsChanges;

            // This header menu is used when the project has zero or one project folders.
            // Properties needs at least one folder: with a count of 0 it is disabled, with a count
            // of 1 it is enabled.
            if (_contextPopupMenuToShow == this.headerWith1ProjectFolderPopupMenu)
            {
                this.insertNewProjectFolderToolStripMenuItem.Enabled = commonUIStateContext.IsWebProjectLoaded;

                // The import item is hidden, not just disabled, unless a project is loaded and the
                // license has the ProjectImportTheme feature.
                this.importExistingWebprojectIntoNewProjectFolderToolStripMenuItem.SetVisible(
                    commonUIStateContext.IsWebProjectLoaded &&
                    LicensingV16.LicenseManager.Instance.HasFeature(LicensingV16.FeatureTypes.ProjectImportTheme));

                this.refreshViewToolStripMenuItem.Enabled = true;

                // Paste is hidden unless a page is on the producer clipboard, so an empty
                // clipboard removes the entry instead of greying it out.
                this.pasteToProjectFolderToolStripMenuItem.SetVisible(commonUIStateContext.IsWebProjectLoaded &&
                                                                      Clipboard.ProducerClipboard.IsPageOnClipboard);

                this.projectFolderPropertiesToolStripMenuItem.Enabled = commonUIStateContext.IsWebProjectLoaded && project.PageManager.ProjectFolderCount() > 0;
            }
            // With two or more folders, the header menu only holds the "new" submenu and refresh,
            // so only those items are configured here.
            if (_contextPopupMenuToShow == this.headerWith2OrMoreProjectFolderPopupMenu)
            {
                this.insertNewProjectFolderToolStripMenuItem.Enabled = commonUIStateContext.IsWebProjectLoaded;

                this.importExistingWebprojectIntoNewProjectFolderToolStripMenuItem.SetVisible(
                    commonUIStateContext.IsWebProjectLoaded &&
                    LicensingV16.LicenseManager.Instance.HasFeature(LicensingV16.FeatureTypes.ProjectImportTheme));

                this.refreshViewToolStripMenuItem.Enabled = true;
            }

            if (_contextPopupMenuToShow == this.projectFolderPopupMenu)
            {
                // Properties and "new main page" need a loaded project and a selected project
                // folder.
                this.projectFolderPropertiesToolStripMenuItem.Enabled =
                    commonUIStateContext.IsWebProjectLoaded &&
                  commonUIStateContext.PageTreeSelectionInfo.SelectionMode == TreeSelectionMode.ProjectFolder;
                this.insertNewPageToProjectFolderToolStripMenuItem.Enabled =
                    commonUIStateContext.IsWebProjectLoaded &&
                   commonUIStateContext.PageTreeSelectionInfo.SelectionMode == TreeSelectionMode.ProjectFolder;

                this.pasteToProjectFolderToolStripMenuItem.SetVisible(commonUIStateContext.IsWebProjectLoaded &&
                                                                      Clipboard.ProducerClipboard.IsPageOnClipboard);

                // Delete depends only on administrator rights, not on whether a project is loaded
                // or what is selected.
                this.deleteProjectFolderToolStripMenuItem.Enabled = commonUIStateContext.IsAdministrator;

                // Moving needs at least two siblings: a lone project folder (NodeSiblingCount 1)
                // can move neither up nor down.
                this.moveProjecFolderUpToolStripMenuItem.Enabled =
                    commonUIStateContext.IsWebProjectLoaded &&
                    commonUIStateContext.PageTreeSelectionInfo.NodeSiblingCount > 1;
                this.moveProjecFolderDownToolStripMenuItem.Enabled =
                    commonUIStateContext.IsWebProjectLoaded &&
                    commonUIStateContext.PageTreeSelectionInfo.NodeSiblingCount > 1;
            }

            // Page menu items are set in pageContextMenuStrip_Opening, so nothing is configured
            // here for this menu.
            if (_contextPopupMenuToShow == this.pagePopupMenu)
            {
            }

            if (MainHost.Instance != null)
            {
                // Forwards the same information so the main form refreshes too; nothing is
                // forwarded if the main form is not a MainForm.
                if (MainHost.Instance.ApplicationContext.MainForm is MainForm mainForm)
                {
                    mainForm.DoUpdateUI(information);
                }
            }
        }

        /// <summary>
        /// Answers enablement queries from the routing engine. Each command handled here sets
        /// isEnabled and returns WasProcessed, which ends routing. Any other command returns
        /// ContinueRouting so another target can answer. A project counts as usable only if it is
        /// loaded and not empty.
        /// </summary>
        public UICommandResultInformation CheckCommandEnabled(ref bool isEnabled, UICommand command, UICommandArgs args)
        {
            bool isProjectLoadedNotEmpty = MainHost.Instance.Project.IsLoaded && !MainHost.Instance.Project.IsEmpty;

            ExtendedPageTreeSelectionInformation selectionInfo = this.TreeView.SelectionInfo;

            // Copy, CopyUrl, Cut and Delete need a selected page; a selected project folder
            // disables them.
            if (command == AppCommandTypes.Copy)
            {
                isEnabled = isProjectLoadedNotEmpty && selectionInfo.SelectionMode == TreeSelectionMode.Page;
                return UICommandResultInformation.WasProcessed;
            }
            if (command == AppCommandTypes.CopyUrl)
            {
                isEnabled = isProjectLoadedNotEmpty && selectionInfo.SelectionMode == TreeSelectionMode.Page;
                return UICommandResultInformation.WasProcessed;
            }
            if (command == AppCommandTypes.Cut)
            {
                isEnabled = isProjectLoadedNotEmpty && selectionInfo.SelectionMode == TreeSelectionMode.Page;
                return UICommandResultInformation.WasProcessed;
            }
            if (command == AppCommandTypes.Delete)
            {
                isEnabled = isProjectLoadedNotEmpty && selectionInfo.SelectionMode == TreeSelectionMode.Page;
                return UICommandResultInformation.WasProcessed;
            }

            // A new page can go under a project folder or under a page; None and ExternalLink
            // selections disable it.
            if (command == AppCommandTypes.InsertNewPage)
            {
                isEnabled = isProjectLoadedNotEmpty && (selectionInfo.SelectionMode == TreeSelectionMode.ProjectFolder || selectionInfo.SelectionMode == TreeSelectionMode.Page);
                return UICommandResultInformation.WasProcessed;
            }
            if (command == AppCommandTypes.MoveDown)
            {
                // Needs a selected page with at least one sibling. An only child (NodeSiblingCount
                // 1) leaves it disabled.
                isEnabled = isProjectLoadedNotEmpty && selectionInfo.SelectionMode == TreeSelectionMode.Page && selectionInfo.NodeSiblingCount > 1;
                return UICommandResultInformation.WasProcessed;
            }
            if (command == AppCommandTypes.MoveUp)
            {
                isEnabled = isProjectLoadedNotEmpty && selectionInfo.SelectionMode == TreeSelectionMode.Page && selectionInfo.NodeSiblingCount > 1;
                return UICommandResultInformation.WasProcessed;
            }

            if (command == AppCommandTypes.SetActiveInactive)
            {
                isEnabled = isProjectLoadedNotEmpty && selectionInfo.SelectionMode == TreeSelectionMode.Page;
                return UICommandResultInformation.WasProcessed;
            }
            if (command == AppCommandTypes.Paste)
            {
                // Paste needs all three conditions: a usable project, a folder or page selected,
                // and a page on the producer clipboard.
                if (isProjectLoadedNotEmpty &&
                    (selectionInfo.SelectionMode == TreeSelectionMode.ProjectFolder ||
                     selectionInfo.SelectionMode == TreeSelectionMode.Page) &&
                    Clipboard.ProducerClipboard.IsPageOnClipboard)
                {
                    isEnabled = true;
                    return UICommandResultInformation.WasProcessed;
                }

                // In case: 
                // Some other code asks if the paste operation is enabled, without the above condition being meet, it makes no sense to continue routing.
                isEnabled = false;
                return UICommandResultInformation.WasProcessed;
            }
            if (command == AppCommandTypes.Properties)
            {
                // Properties is enabled for both folder and page selections; ExecuteCommand picks
                // the matching item.
                isEnabled = isProjectLoadedNotEmpty && (selectionInfo.SelectionMode == TreeSelectionMode.ProjectFolder || selectionInfo.SelectionMode == TreeSelectionMode.Page);
                return UICommandResultInformation.WasProcessed;
            }

            return UICommandResultInformation.ContinueRouting;
        }

        /// <summary>
        /// Runs a routed command by calling PerformClick on the matching menu item, so its
        /// ItemClick handler does the work exactly as a menu click would. Commands that have both a
        /// folder and a page item branch on SelectionMode and throw for any other mode, such as
        /// None or ExternalLink. Unknown commands return ContinueRouting.
        /// </summary>
        public UICommandResultInformation ExecuteCommand(UICommand command, UICommandArgs args)
        {
            ExtendedPageTreeSelectionInformation selectionInfo = this.TreeView.SelectionInfo;

            // Copy, CopyUrl, Cut, SetActiveInactive and Paste do not test the selection here; they
            // go straight to the page item.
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
                // Delete picks the folder item or the page item depending on the selection.
                if (selectionInfo.SelectionMode == TreeSelectionMode.ProjectFolder)
                {
                    this.deleteProjectFolderToolStripMenuItem.PerformClick();
                }
                else if (selectionInfo.SelectionMode == TreeSelectionMode.Page)
                {
                    this.deletePageToolStripMenuItem.PerformClick();
                }
                else
                {
                    throw new ZpMainException($"The selection mode must be 'Page' but currently is „{selectionInfo.SelectionMode}“.");
                }
                return UICommandResultInformation.WasProcessed;
            }

            if (command == AppCommandTypes.InsertNewPage)
            {
                // A folder selection inserts a new main page into that folder; a page selection
                // inserts a page under that page.
                if (selectionInfo.SelectionMode == TreeSelectionMode.ProjectFolder)
                {
                    this.insertNewPageToProjectFolderToolStripMenuItem.PerformClick();
                }
                else if (selectionInfo.SelectionMode == TreeSelectionMode.Page)
                {
                    this.insertNewPageToolStripMenuItem.PerformClick();
                }
                else
                {
                    throw new ZpMainException($"The selection mode must be 'Page' but currently is „{selectionInfo.SelectionMode}“.");
                }
                return UICommandResultInformation.WasProcessed;
            }
            if (command == AppCommandTypes.MoveDown)
            {
                if (selectionInfo.SelectionMode == TreeSelectionMode.ProjectFolder)
                {
                    this.moveProjecFolderDownToolStripMenuItem.PerformClick();
                }
                else if (selectionInfo.SelectionMode == TreeSelectionMode.Page)
                {
                    this.movePageDownToolStripMenuItem.PerformClick();
                }
                else
                {
                    throw new ZpMainException($"The selection mode must be 'Page' but currently is „{selectionInfo.SelectionMode}“.");
                }
                return UICommandResultInformation.WasProcessed;
            }

            if (command == AppCommandTypes.SetActiveInactive)
            {
                // The publish check item's click handler toggles the page's active state.
                this.buttonWantPublish.PerformClick();
                return UICommandResultInformation.WasProcessed;
            }
            if (command == AppCommandTypes.MoveUp)
            {
                if (selectionInfo.SelectionMode == TreeSelectionMode.ProjectFolder)
                {
                    this.moveProjecFolderUpToolStripMenuItem.PerformClick();
                }
                else if (selectionInfo.SelectionMode == TreeSelectionMode.Page)
                {
                    this.movePageUpToolStripMenuItem.PerformClick();
                }
                else
                {
                    throw new ZpMainException($"The selection mode must be 'Page' but currently is „{selectionInfo.SelectionMode}“.");
                }
                return UICommandResultInformation.WasProcessed;
            }
            if (command == AppCommandTypes.Paste)
            {
                // Routed paste always uses the page item, which calls PastePage(false), and never
                // the project-folder paste item.
                this.pastePageToolStripMenuItem.PerformClick();
                return UICommandResultInformation.WasProcessed;
            }

            if (command == AppCommandTypes.Properties)
            {
                switch (selectionInfo.SelectionMode)
                {
                    case TreeSelectionMode.ProjectFolder:
                        this.projectFolderPropertiesToolStripMenuItem.PerformClick();
                        break;
                    case TreeSelectionMode.Page:
                        this.pagePropertiesToolStripMenuItem.PerformClick();
                        break;
                    default:
                        throw new ZpMainException($"The selection mode is unknown („{selectionInfo.SelectionMode}“).");
                }
                return UICommandResultInformation.WasProcessed;
            }
            return UICommandResultInformation.ContinueRouting;
        }

        public Control ObservableControl
        {
            get { return this.treeView; }
        }

        /// <summary>
        /// Signature for an optional double-click handler that takes no arguments.
        /// </summary>
        public delegate void ExternalDoubleClickDelegate();

        /// <summary>
        /// When set, double-clicking the tree calls this instead of routing the Properties command.
        /// It is a public field and can be replaced by simple assignment.
        /// </summary>
        public ExternalDoubleClickDelegate ExternalDoubleClickHandler;

        /// <summary>
        /// Makes the tree interactive. It turns on the change-preventer check in
        /// treeView_BeforeSelect, creates the enabler that allowContextMenu depends on, subscribes
        /// to its menu request, and attaches it to the tree.
        /// </summary>
        public void SetEnableMainPageTree()
        {
            this.ListenToChangePreventer = true;
            _pageTreeEnabler = new MainPageTreeEnabler();
            _pageTreeEnabler.NeedShowContextMenu += this.pageTreeEnabler_NeedShowContextMenu;
            _pageTreeEnabler.Attach(this.treeView, true);
        }

        private void pageTreeEnabler_NeedShowContextMenu(object sender, MainPageTreeEnablerNeedShowContextMenuEventArgs e)
        {
            // Opens the current menu at the screen point the enabler supplies. It does nothing
            // when no menu is selected or no event data arrives.
            if (_contextPopupMenuToShow != null && e != null)
            {
                _contextPopupMenuToShow.ShowPopup(e.ContextMenuScreenLocation);
            }
        }

        /// <summary>
        /// Runs the same path as a selection change, so the menu choice, subscribers and UI follow
        /// the changed page.
        /// </summary>
        public void NotifyPageChanged()
        {
            this.handleAfterSelect();
        }

        /// <summary>
        /// Raised from handleAfterSelect after the context menu has been chosen and before the UI
        /// refresh.
        /// </summary>
        public event EventHandler AfterSelect;

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);

            // Passes focus on to the tree so keyboard input goes to it rather than to the
            // container.
            this.treeView?.Focus();
        }

        private void mainPageTreeUserControl_Load(object sender, EventArgs e)
        {
            if (!DesignModeHelper.IsDesignMode)
            {
                // FindForm returns null if the control is not yet on a form; in that case no
                // Closing handler is attached.
                Form form = this.FindForm();
                if (form != null)
                {
                    form.Closing += this.mainPageTreeUserControl_Closing;
                }
            }
        }

        private void mainPageTreeUserControl_Closing(object sender, CancelEventArgs e)
        {
            // From this point handleAfterSelect ignores selection events, so selection changes
            // raised while the form closes no longer trigger menu setup or UI refreshes.
            this.treeView.IgnoreSelectionChanges = true;
        }

        private void projectFolderContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // Refreshes first so that allowContextMenu and the folder items reflect the current
            // state when the menu opens.
            this.PerformUpdateUI(null);

            if (!allowContextMenu)
            {
                e.Cancel = true;
                return;
            }
        }

        /// <summary>
        /// After the refresh and permission check, sets the page items directly from
        /// CommonUIStateContext. Here the "loaded not empty" flag only checks IsWebProjectLoaded.
        /// "New page" is always enabled, while most other items need both a loaded project and a
        /// selected page.
        /// </summary>
        private void pageContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            this.PerformUpdateUI(null);

            if (!allowContextMenu)
            {
                e.Cancel = true;
                return;
            }

            var commonUiStateContext = MainHost.Instance.CommonUIStateContext;

            bool isPageSelected = commonUiStateContext.PageTreeSelectionInfo.SelectionMode == TreeSelectionMode.Page;
            bool isProjectLoadedNotEmpty = commonUiStateContext.IsWebProjectLoaded;

            this.pagePropertiesToolStripMenuItem.Enabled = isProjectLoadedNotEmpty && isPageSelected;
            this.insertNewPageToolStripMenuItem.Enabled = true;
            this.cutPageToolStripMenuItem.Enabled = isProjectLoadedNotEmpty && isPageSelected;
            this.copyPageToolStripMenuItem.Enabled = isProjectLoadedNotEmpty && isPageSelected;
            // Unlike the routed Paste command, this item also needs a page selected (not a
            // folder), plus a page on the clipboard.
            this.pastePageToolStripMenuItem.Enabled = isProjectLoadedNotEmpty && isPageSelected && Clipboard.ProducerClipboard.IsPageOnClipboard;
            this.deletePageToolStripMenuItem.Enabled = isProjectLoadedNotEmpty && isPageSelected;
            this.buttonWantPublish.Enabled = isProjectLoadedNotEmpty && isPageSelected;
            this.buttonWantVisible.Enabled = isProjectLoadedNotEmpty && isPageSelected;
            this.copyUrlToolStripMenuItem.Enabled = isProjectLoadedNotEmpty && isPageSelected;
            this.buttonSeoCheck.Enabled = isProjectLoadedNotEmpty && isPageSelected;

            if (this.buttonWantPublish.Enabled || this.buttonWantVisible.Enabled)
            {
                // Check marks come from the tree's selected page. A null page leaves the publish
                // item unchecked.
                var page = this.treeView.SelectedPage;

                if (this.buttonWantPublish.Enabled)
                {
                    this.buttonWantPublish.Checked = page != null && page.IsActive;
                }

                if (this.buttonWantVisible.Enabled)
                {
                    // The visibility item is shown only for active pages. When it is hidden, the
                    // publish item starts the group so the separator stays above it. For example,
                    // an inactive page hides "show in menu" and sets BeginGroup true on the
                    // publish link; an active page shows it with its IsVisible state.
                    if (page != null && page.IsActive)
                    {
                        this.buttonWantVisible.SetVisible(true);
                        this.buttonWantPublish.Links[0].BeginGroup = false;
                        this.buttonWantVisible.Checked = page.IsVisible;
                    }
                    else
                    {
                        this.buttonWantVisible.SetVisible(false);
                        this.buttonWantPublish.Links[0].BeginGroup = true;
                    }
                }
            }

            // Refreshes again after the item states above have been changed.
            this.PerformUpdateUI(null);
        }

        /// <summary>
        /// Chooses the tree's context menu from the current selection mode: the folder menu for
        /// ProjectFolder, the page menu for Page. It chooses none for a null node, for None or
        /// ExternalLink, or when context menus are not allowed. Any other mode throws. The choice
        /// is made at selection time, so it reflects allowContextMenu as it was then.
        /// </summary>
        private void configureContextMenuStrips(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            if (allowContextMenu)
            {
                if (node == null)
                {
                    _contextPopupMenuToShow = null;
                }
                else
                {
                    switch (this.treeView.SelectionInfo.SelectionMode)
                    {
                        case TreeSelectionMode.None:
                            _contextPopupMenuToShow = null;
                            break;
                        case TreeSelectionMode.ExternalLink:
                            _contextPopupMenuToShow = null;
                            break;
                        case TreeSelectionMode.ProjectFolder:
                            _contextPopupMenuToShow = this.projectFolderPopupMenu;
                            break;
                        case TreeSelectionMode.Page:
                            _contextPopupMenuToShow = this.pagePopupMenu;
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                }
            }
            else
            {
                _contextPopupMenuToShow = null;
            }
        }

        private void pagePropertiesToolStripMenuItem_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Each click creates a fresh controller bound to this control; no controller is kept
            // between clicks.
            new MainTreeEditPageController(this).EditPage();
        }

        private void insertNewPageToolStripMenuItem_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            new MainTreeAddPageController(this).AddPageToPage();
        }

        private void insertNewPageToProjectFolderToolStripMenuItem_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            new MainTreeAddPageController(this).AddPageToProjectFolder();
        }

        public void AddNewPageToRoot()
        {
            new MainTreeAddPageController(this).AddPageToProjectFolder();
        }

        private void deletePageToolStripMenuItem_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The tree node is removed only when the result is WasDeleted; any other result leaves
            // the tree as it was.
            PageDeleteResult pageDeleteResult = new MainTreeDeletePageController(this).DeletePage(this.TreeView.SelectedPage, null);
            if (pageDeleteResult == PageDeleteResult.WasDeleted)
            {
                this.TreeView.RemoveSelectedNode();
            }
        }

        private void refreshViewToolStripMenuItem_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The selection is captured from the tree before the memory cache is cleared and the
            // tree is refilled with the header panel.
            this.TreeView.StoreCurrentPageSelection();
            ((ICachingEnvironment)MainHost.Instance).MemCacheManager.InvalidateData(null);
            this.TreeView.Fill(this._myWebsiteHeaderBoxPanel);
        }

        private void movePageUpToolStripMenuItem_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The page and project-folder move items all call DoMovePage with the selected node;
            // they differ only in the menu that holds them.
            this.TreeView.DoMovePage(this.treeView.SelectedNode, MoveDirection.Up);
        }

        private void movePageDownToolStripMenuItem_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.TreeView.DoMovePage(this.treeView.SelectedNode, MoveDirection.Down);
        }

        private void moveProjecFolderUpToolStripMenuItem_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.TreeView.DoMovePage(this.treeView.SelectedNode, MoveDirection.Up);
        }

        private void moveProjecFolderDownToolStripMenuItem_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.TreeView.DoMovePage(this.treeView.SelectedNode, MoveDirection.Down);
        }

        private void insertNewProjectFolderToolStripMenuItem_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            new MainTreeAddProjectFolderController(this).AddProjectFolder();
        }

        private void projectFolderPropertiesToolStripMenuItem_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            new MainTreeEditProjectFolderController(this).EditProjectFolder();
        }

        private void pasteToProjectFolderToolStripMenuItem_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Passes true from the project-folder item; the page item passes false.
            new MainTreePastePageController(this).PastePage(true);
        }

        private void deleteProjectFolderToolStripMenuItem_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Deletes the selected project folder and removes its node only when the result is
            // WasDeleted.
            PageDeleteResult pageDeleteResult = new MainTreeDeleteProjectFolderController(this).DeleteProjectFolder(this.TreeView.SelectedProjectFolder, null);
            if (pageDeleteResult == PageDeleteResult.WasDeleted)
            {
                this.TreeView.RemoveSelectedNode();
            }
        }

        private void cutPageToolStripMenuItem_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            new MainTreeCutPageController(this).CutPage();
        }

        private void copyPageToolStripMenuItem_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            new MainTreeCopyPageController(this).CopyPage();
        }

        private void pastePageToolStripMenuItem_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            new MainTreePastePageController(this).PastePage(false);
        }

        private void setActiveinactiveToolStripMenuItem_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            new MainTreeActivatePageController(this).TogglePageActiveState();
        }

        private void copyUrlToolStripMenuItem_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            new MainTreeCopyPageController(this).CopyPageUrl();
        }

        private void pageTreeView_DoubleClick(object sender, EventArgs e)
        {
            // Double-click does nothing while context menus are not allowed. Otherwise it calls
            // the external handler if one is set, or else routes Properties when a node is
            // selected; ExecuteCommand turns that into the folder or page properties item.
            if (allowContextMenu)
            {
                ExternalDoubleClickDelegate externalDoubleClickHandler = this.ExternalDoubleClickHandler;
                if (externalDoubleClickHandler != null)
                {
                    externalDoubleClickHandler();
                }
                else
                {
                    DevExpress.XtraTreeList.Nodes.TreeListNode selectedNode = this.TreeView.SelectedNode;
                    if (selectedNode != null)
                    {
                        UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.Properties);
                    }
                }
            }
        }

        private void treeView_ContextPopupMenuShowNeedMenu(object sender, CorePageTreeControl.ContextPopupMenuShowEventArgs e)
        {
            // Hands the tree whichever menu handleAfterSelect or ShowMenuForHeaderPanel last
            // stored, which may be null.
            e.PopupMenu = this._contextPopupMenuToShow;
        }

        private void treeView_AfterSelectDelayed(object sender, EventArgs e)
        {
            // Both AfterSelect and AfterSelectDelayed arrive. UseDelayedAfterSelect decides which
            // of the two handlers acts, so handleAfterSelect runs once per change. The designer
            // sets it to false, which selects the immediate path.
            if (this.treeView.UseDelayedAfterSelect)
            {
                this.handleAfterSelect();
            }
        }

        /// <summary>
        /// The order matters. The routing state is marked dirty first so enablement is queried
        /// again. The menu is chosen before AfterSelect subscribers run and before PerformUpdateUI,
        /// so DoUpdateUI configures the new selection's menu. Nothing happens while
        /// IgnoreSelectionChanges is set.
        /// </summary>
        private void handleAfterSelect()
        {
            if (!this.treeView.IgnoreSelectionChanges)
            {
                UICommandRoutingEngine.Current.NotifyStateDirty();

                DevExpress.XtraTreeList.Nodes.TreeListNode node = this.treeView.SelectedNode;
                configureContextMenuStrips(node);

                if (this.AfterSelect != null)
                {
                    this.AfterSelect(this, EventArgs.Empty);
                }

                this.PerformUpdateUI(null);
            }
        }

        /// <summary>
        /// When true, treeView_BeforeSelect asks the main form's change preventer before a
        /// selection may change. It is false by default and set to true by SetEnableMainPageTree.
        /// </summary>
        [DefaultValue(false)]
        public bool ListenToChangePreventer { get; set; }

        private void treeView_BeforeSelect(object sender, ExtendedTreeListControl.BeforeSelectEventArgs e)
        {
            // Assumes the application's main form is a MainForm; the direct cast throws otherwise,
            // even when ListenToChangePreventer is false.
            MainForm mainForm = (MainForm)MainHost.Instance.ApplicationContext.MainForm;

            // With ListenToChangePreventer false the change is allowed without asking. With it
            // true, the preventer is asked (with argument false), and a false answer cancels the
            // selection.
            bool allowed = !this.ListenToChangePreventer || mainForm.UIContextChangePreventer.CheckNotifyChangeAllowed(false);

            e.Cancel = !allowed;
        }

        private void treeView_AfterSelect(object sender, EventArgs e)
        {
            if (!this.treeView.UseDelayedAfterSelect)
            {
                this.handleAfterSelect();
            }
        }

        private void treeView_MovedElementWithDragAndDrop(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
            WebProject webProject = MainHost.Instance.Project;
            // The moved node's Tag must be a NodeTagWrapper; its ID identifies the page in the
            // project's page manager.
            WebPage page = webProject.PageManager.GetPageByID(((NodeTagWrapper)e.Node.Tag).ID);
            // After the move, the page's permissions are pushed down to its sub-pages for the
            // current user, and all store information is saved.
            webProject.PageManager.PushSubPagePermissionDown(page, webProject.SettingsGeneral.CurrentUser, true, StoreInformation.All);

            // The selection path is run again so menus and UI reflect the node's new place.
            this.handleAfterSelect();
        }

        private void importExistingWebprojectIntoNewProjectFolderToolStripMenuItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The access check, made for the selected page, stays in scope for the whole wizard
            // and is disposed together with the form when the block ends.
            using (MainHost.Instance.Project.AccessControlCentral.Check(AccessOperation.Edit, this.treeView.SelectedPage))
            using (var importForm = new ImportWebProjectSkinnedWizardForm())
            {
                if (importForm.ShowDialog(this.ParentForm) == DialogResult.OK)
                {
                    // The tree is refilled and the UI refreshed only when the wizard ends with OK.
                    this.TreeView.Fill(this._myWebsiteHeaderBoxPanel);
                    this.PerformUpdateUI(null);
                }
            }
        }

        /// <summary>
        /// Public refill using the stored header panel, followed by a UI refresh.
        /// </summary>
        public void Refill()
        {
            this.TreeView.Fill(this._myWebsiteHeaderBoxPanel);
            this.PerformUpdateUI(null);
        }

        /// <summary>
        /// Stores the panel for later Fill calls; call it before Refill or a refresh, otherwise
        /// null is passed.
        /// </summary>
        public void SetHeader(Control myWebsiteHeaderBoxPanel)
        {
            this._myWebsiteHeaderBoxPanel = myWebsiteHeaderBoxPanel;
        }

        public void ShowMenuForHeaderPanel(Point screenLocation)
        {
            // Zero or one project folder uses the short header menu, and two or more use the other
            // one: a count of 1 gives headerWith1ProjectFolderPopupMenu, a count of 2 gives
            // headerWith2OrMoreProjectFolderPopupMenu. The field is set before ShowPopup so that
            // the BeforePopup refresh configures the header menu's items.
            if (MainHost.Instance.Project.PageManager.ProjectFolderCount() <= 1)
            {
                _contextPopupMenuToShow = this.headerWith1ProjectFolderPopupMenu;
                _contextPopupMenuToShow.ShowPopup(screenLocation);
            }
            else
            {
                _contextPopupMenuToShow = this.headerWith2OrMoreProjectFolderPopupMenu;
                _contextPopupMenuToShow.ShowPopup(screenLocation);
            }

            // Shown (and updated while it opened): the tree's menu is again its selection's.
            configureContextMenuStrips(this.treeView.SelectedNode);
        }

        public void DoDefaultActionForHeaderPanel()
        {
            // The header panel's default action edits the project folder.
            new MainTreeEditProjectFolderController(this).EditProjectFolder();
        }

        private void extendedToolStripMenuItem_Popup(object sender, EventArgs e)
        {
            // The page move items follow the routed MoveUp and MoveDown enablement each time the
            // submenu opens, rather than a value set earlier.
            this.movePageUpToolStripMenuItem.Enabled = UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.MoveUp);
            this.movePageDownToolStripMenuItem.Enabled = UICommandRoutingEngine.Current.IsCommandEnabled(AppCommandTypes.MoveDown);
        }

        private void buttonCopyQRCode_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Shows a wait cursor while the URL is built and encoded.
            using (new WaitCursor(this, WaitCursorOption.FaderAndCursorDefault))
            {
                var page = this.treeView.SelectedPage;
                var webProject = page.WebProject;

                var layout = webProject.GetLayout(false);

                // Builds the selected page's absolute URL on the web server, using the project
                // layout and the IntegratedHttpPost output flavor.
                var url = new WebPageController(webProject).GetAbsolutePageUrlOnWebServer(page, layout, new StoreInformation(OutputFlavor.IntegratedHttpPost));

                var barcodeEncoder = new MessagingToolkit.Barcode.BarcodeEncoder();
                // The clipboard gets a copy of its own (mono's clipboard keeps the object it is given
                // and reads it later); this image is disposed when the block ends.
                using (Image image = barcodeEncoder.Encode(MessagingToolkit.Barcode.BarcodeFormat.QRCode, url))
                {
                    System.Windows.Forms.Clipboard.SetImage(new Bitmap(image));

                    var messageBoxInformation = new MyMessageBoxInformation
                    {
                        Owner = this,
                        Text = "Der QR-Code befindet sich jetzt als Bild in der Zwischenablage.",
                        Caption = RuntimeBaseConfiguration.ApplicationTitle,
                        Buttons = MessageBoxButtons.OK,
                        Icon = MessageBoxIcon.Information,
                        DefaultButton = MessageBoxDefaultButton.Button1,
                        CloseCountDown = MyMessageBoxInformation.DefaultCloseCountDownShort
                    };

                    // The confirmation closes itself after the short default countdown.
                    MainHost.Instance.MessageBoxShow(messageBoxInformation);
                }
            }
        }

        private void buttonToggleVisibility_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Toggles the selected page's visible state, which is separate from its active state.
            new MainTreeActivatePageController(this).TogglePageVisibleState();
        }

        private void headerWith1ProjectFolderPopupMenu_BeforePopup(object sender, CancelEventArgs e)
        {
            // Same pattern as the tree menus: refresh first, then cancel the menu if context menus
            // are not allowed.
            this.PerformUpdateUI(null);

            if (!allowContextMenu)
            {
                e.Cancel = true;
                return;
            }
        }

        private void headerWith2OrMoreProjectFolderPopupMenu_BeforePopup(object sender, CancelEventArgs e)
        {
            // Refreshes and then cancels the menu when context menus are not allowed, like the
            // other BeforePopup handlers.
            this.PerformUpdateUI(null);

            if (!allowContextMenu)
            {
                e.Cancel = true;
            }
        }

        private void buttonSeoCheck_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var mainForm = MainHost.Instance.ApplicationContext.MainForm as MainForm;

            // Sends the SEO check to the preview control with the source tag and the selected page
            // ID. If the main form is not a MainForm, or any part of the chain is null, nothing
            // happens.
            mainForm?.AreaTabControl?.PreviewControl?.NotifyRunSeoCheck("PageContextMenu", new { pageId = this.treeView.SelectedPageID });
        }
    }
}
