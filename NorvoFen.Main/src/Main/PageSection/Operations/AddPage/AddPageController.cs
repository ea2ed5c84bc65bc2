/*
 * Creates a new page under a parent taken from the page tree, in three variants that differ in how
 * the parent is found and where the new tree node goes. Each variant opens an add-subpage
 * permission check on the parent, builds a page, and lets the user fill it in a modal dialog that
 * does not accept empty input. Only on OK does it position the page after the parent's children,
 * store it, add a default article, push permissions down, notify inheritance propagation, and then
 * insert or refresh the tree node and refocus the tree.
 */
namespace NorvoFen.Main.Main.PageSection.Operations.AddPage
{
    using System.Linq;
    using System.Windows.Forms;

    using NorvoFen.Main.AppHost;
    using NorvoFen.Main.Pages;
    using NorvoFen.Main.Taxonomy;
    using NorvoFen.Main.WebNotifications;
    using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
    using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
    using NorvoFen.RuntimeBusinessLogic.Webbing.Articles.Inheritance.Helper;
    using NorvoFen.RuntimeBusinessLogic.Webbing.Articles.Rendering;
    using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
    using NorvoFen.RuntimeBusinessLogic.Webbing.Settings;
    using NorvoFen.Main.AppHost;
    using SolsaRel.Skinning.CustomTreeList.Extended;
    using DevExpress.XtraTreeList.Nodes;

    /// <summary>
    /// Add a possible new page.
    /// </summary>
    public class AddPageController
    {
        /// <summary>
        /// Tree control whose tree view, selection and parent form every operation here reads and
        /// updates; it is set once in the constructor.
        /// </summary>
        private readonly MainPageTreeUserControl _owner;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="owner"></param>
        public AddPageController(MainPageTreeUserControl owner)
        {
            _owner = owner;
        }

        /// <summary>
        /// Add a page to another page.
        /// </summary>
        public void AddPageToPage()
        {
            // The check object is disposed when the block exits, whether normally or by an
            // exception, so the whole operation runs inside it.
            using (MainHost.Instance.WebProject.AccessControlCentral.Check(PageAccessOperation.AddSubPages, _owner.TreeView.SelectedPage))
            {
                // This is the same selected page that was passed to the permission check.
                var parentPage = _owner.TreeView.SelectedPage;

                // The page is built before the dialog so that the dialog can edit this object in
                // place.
                WebPage pageNew = WebPageManager.FactorNewPage(parentPage);
                using (AddNewPageForm dlg = new AddNewPageForm())
                {
                    // This notification is sent before the dialog is shown, so it goes out
                    // whatever the dialog result turns out to be.
                    WebNotificationsController.Instance.AsyncNotifyEvent("pageCreated", MainHost.Instance.WebProject, null);
                    dlg.ElementToEdit = pageNew;
                    // False makes the dialog require input, whereas EditPageTitle sets it to true.
                    dlg.AllowEmpty = false;

                    // The steps below run only on OK; any other result skips them.
                    if (dlg.ShowDialog(_owner.ParentForm) == DialogResult.OK)
                    {
                        // Places the page after its last sibling: if the parent's highest child
                        // position is 4, the new page gets 5.
                        pageNew.OrderPosition = MainHost.Instance.WebProject.PageManager.GetMaxChildPosition(parentPage) + 1;

                        // The position is assigned before Store so that the saved page carries it.
                        pageNew.Store();

                        new WebPageController(MainHost.Instance.WebProject).AddDefaultArticleToPage(pageNew);

                        // Applies sub-page permissions to the new page for the current user, using
                        // the same arguments in all three variants.
                        MainHost.Instance.WebProject.PageManager.PushSubPagePermissionDown(pageNew, MainHost.Instance.WebProject.SettingsGeneral.CurrentUser, true, StoreInformation.All);

                        // Reports the new page to inheritance propagation with the new-page mode
                        // and no extra data.
                        pageNew.WebProject.InheritancePropagationManager.NotifyPageChanged(pageNew, InheritancePageNotifyMode.NewPageCreatedOrInserted, null);

                        // If refreshing the selected node's dynamic children succeeds, the new
                        // page is taken to be its last child and that node is selected; otherwise
                        // a node is inserted for the page and selected.
                        if (_owner.TreeView.CheckRefreshDynamicChildren(_owner.TreeView.SelectedNode))
                        {
                            _owner.TreeView.SelectedNode = _owner.TreeView.SelectedNode.LastNode;
                        }
                        else
                        {
                            var newNode = _owner.TreeView.InsertChildPage(_owner.TreeView.SelectedNode, pageNew);
                            _owner.TreeView.SelectedNode = newNode;
                        }

                        // Returns focus to the tree after the modal dialog closes.
                        _owner.TreeView.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Add a page to a project folder.
        /// </summary>
        public void AddPageToProjectFolder()
        {
            // In project-based root mode the parent is always the first active project folder,
            // visible or hidden, whatever is selected. In any other mode the selected page is cast
            // to a project folder, and the cast throws InvalidCastException if the selection is
            // some other kind of page.
            WebProjectFolder parentPage = ((_owner.TreeView.RootMode == MainPageTreeRootMode.ProjectBased))
                ? MainHost.Instance.WebProject.PageManager.GetFirstProjectFolder(PageActiveMode.ReturnOnlyActive, PageVisibleMode.ReturnVisibleAndHidden)
                : (WebProjectFolder)(_owner.TreeView.SelectedPage);

            using (MainHost.Instance.WebProject.AccessControlCentral.Check(PageAccessOperation.AddSubPages, parentPage))
            {
                // The page is built for the resolved folder, not for the tree selection.
                WebPage pageNew = WebPageManager.FactorNewPage(parentPage);
                using (AddNewPageForm dlg = new AddNewPageForm())
                {
                    dlg.ElementToEdit = pageNew;
                    dlg.AllowEmpty = false;

                    if (dlg.ShowDialog(_owner.ParentForm) == DialogResult.OK)
                    {
                        // With no parent node in use, the position still comes from the folder's
                        // children, so a maximum of 2 yields 3.
                        pageNew.OrderPosition = MainHost.Instance.WebProject.PageManager.GetMaxChildPosition(parentPage) + 1;

                        pageNew.Store();

                        new WebPageController(MainHost.Instance.WebProject).AddDefaultArticleToPage(pageNew);

                        MainHost.Instance.WebProject.PageManager.PushSubPagePermissionDown(pageNew, MainHost.Instance.WebProject.SettingsGeneral.CurrentUser, true, StoreInformation.All);

                        pageNew.WebProject.InheritancePropagationManager.NotifyPageChanged(pageNew, InheritancePageNotifyMode.NewPageCreatedOrInserted, null);

                        // Project-based mode inserts the node with a null parent node instead of
                        // placing it under the selection.
                        if (_owner.TreeView.RootMode == MainPageTreeRootMode.ProjectBased)
                        {
                            var newNode = _owner.TreeView.InsertChildPage(null, pageNew);
                            _owner.TreeView.SelectedNode = newNode;
                        }
                        else
                        {
                            // Other modes follow the same refresh-or-insert rule as AddPageToPage.
                            if (_owner.TreeView.CheckRefreshDynamicChildren(_owner.TreeView.SelectedNode))
                            {
                                _owner.TreeView.SelectedNode = _owner.TreeView.SelectedNode.LastNode;
                            }
                            else
                            {
                                var newNode = _owner.TreeView.InsertChildPage(_owner.TreeView.SelectedNode, pageNew);
                                _owner.TreeView.SelectedNode = newNode;
                            }
                        }

                        _owner.TreeView.Focus();
                    }
                }
            }
        }
        /// <summary>
        /// Add a page to the single project folder in simple mode.
        /// </summary>
        public void AddPageToSimpleProjectFolder()
        {
            // Simple mode always targets the first active project folder, visible or hidden, and
            // ignores the tree selection.
            var parentPage = MainHost.Instance.WebProject.PageManager.GetFirstProjectFolder(PageActiveMode.ReturnOnlyActive, PageVisibleMode.ReturnVisibleAndHidden);

            using (MainHost.Instance.WebProject.AccessControlCentral.Check(PageAccessOperation.AddSubPages, parentPage))
            {
                WebPage pageNew = WebPageManager.FactorNewPage(parentPage);
                using (AddNewPageForm dlg = new AddNewPageForm())
                {
                    dlg.ElementToEdit = pageNew;
                    dlg.AllowEmpty = false;

                    if (dlg.ShowDialog(_owner.ParentForm) == DialogResult.OK)
                    {
                        pageNew.OrderPosition = MainHost.Instance.WebProject.PageManager.GetMaxChildPosition(parentPage) + 1;

                        pageNew.Store();

                        // Here inheritance is notified right after Store, before the default
                        // article and permissions are applied, whereas the other two variants
                        // notify last.
                        pageNew.WebProject.InheritancePropagationManager.NotifyPageChanged(pageNew, InheritancePageNotifyMode.NewPageCreatedOrInserted, null);


                        new WebPageController(MainHost.Instance.WebProject).AddDefaultArticleToPage(pageNew);

                        MainHost.Instance.WebProject.PageManager.PushSubPagePermissionDown(pageNew, MainHost.Instance.WebProject.SettingsGeneral.CurrentUser, true, StoreInformation.All);

                        {
                            // The node is always inserted with a null parent node, and no
                            // dynamic-children refresh is tried.
                            var newNode = _owner.TreeView.InsertChildPage(null, pageNew);
                            _owner.TreeView.SelectedNode = newNode;
                        }

                        _owner.TreeView.Focus();
                    }
                }
            }
        }
    }
}
