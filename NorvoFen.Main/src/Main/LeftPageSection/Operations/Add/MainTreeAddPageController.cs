/*
 * Creates a new page, either below the selected tree page or in a project folder, and inserts it
 * into the main page tree. Each method checks AddSubPages access on the parent, lets the user fill
 * in a page from WebPageManager.FactorNewPage in AddNewPageForm, and only on OK runs the saving
 * steps as a worker handed to BackgroundWorkerLongProgressGui. The worker sets the order position,
 * stores the page, adds a template and a default article and pushes sub-page permissions for the
 * current user. Afterwards the tree either refreshes its dynamic children or gets a new node
 * inserted, which is then selected.
 */
using System.Windows.Forms;
using NorvoFen.CommonInterfaces;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Pages.Add;
using NorvoFen.Main.WebNotifications;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeGui.Progress;

namespace NorvoFen.Main.Main.LeftPageSection.Operations.Add;

public class MainTreeAddPageController
{
    #region Private
    private readonly MainPageTreeUserControl _owner;
    #endregion

    public MainTreeAddPageController(MainPageTreeUserControl owner)
    {
        _owner = owner;
    }

    /// <summary>
    /// Adds the new page as the last child of the selected tree page. The parent is read once
    /// before the dialog, and the worker captures that value.
    /// </summary>
    public void AddPageToPage()
    {
        var project = MainHost.Instance.Project;
        using (project.AccessControlCentral.Check(PageAccessOperation.AddSubPages, _owner.TreeView.SelectedPage))
        {
            var parentPage = _owner.TreeView.SelectedPage;
            var page = WebPageManager.FactorNewPage(parentPage);

            using (var f = new AddNewPageForm())
            {
                f.ElementToEdit = page;
                f.AllowEmpty = false;

                if (f.ShowDialog(_owner.ParentForm) == DialogResult.OK)
                {
                    var parameters = new BackgroundWorkerLongProgressGuiParameters
                    {
                        OwnerForm = _owner.ParentForm,
                        Worker = (_, __) =>
                        {
                            // Called first inside the worker, so that each later step runs with
                            // the host culture even if the worker is not on the UI thread.
                            MainHost.Instance.ApplyCulture();

                            var storeInformation = StoreInformation.All;

                            // One past the highest existing child position puts the page last:
                            // children at 1, 2 and 5 give the new page 6. It is set before Store
                            // so the first save already carries it.
                            page.OrderPosition = project.PageManager.GetMaxChildPosition(parentPage) + 1;

                            page.Store(storeInformation);
                            WebNotificationsController.Instance.AsyncNotifyEvent("pageCreated", project, null);

                            // The template and the default article are added only after the page
                            // itself is stored, and both use the same StoreInformation.All.
                            new WebPageNewTemplateController(project).AddTemplateToPage(storeInformation, page);
                            new WebPageNewArticleController(project).AddDefaultArticleToPage(storeInformation, page);

                            project.PageManager.PushSubPagePermissionDown(page, project.SettingsGeneral.CurrentUser, true, storeInformation);
                        }
                    };

                    parameters.RunWorkerCompleted =
                        (_, args) =>
                        {
                            // Errors are rethrown unless they are cancellations, so the visible
                            // cancel button ends the operation without an error. A null args
                            // throws nothing.
                            if (args?.Error != null && CancelHelper.IsOperationCanceledException(args.Error) == false)
                            {
                                throw args.Error;
                            }
                        };

                    parameters.ShowIfWorksLongerThan = BackgroundWorkerLongProgressGuiParameters.DefaultShowDelay;
                    parameters.Text = "Verarbeitung läuft…";
                    parameters.CancellationMode = ProgressCancellationMode.CancelButtonVisible;

                    // The empty using block constructs and then disposes the progress GUI. All of
                    // the work is in the parameters passed to it.
                    using (new BackgroundWorkerLongProgressGui(parameters))
                    {
                    }

                    // When the node reloads its dynamic children, the new page is taken to be its
                    // last node, because it has the highest position. Otherwise a node for the
                    // page is inserted by hand and selected.
                    if (_owner.TreeView.CheckRefreshDynamicChildren(_owner.TreeView.SelectedNode))
                    {
                        _owner.TreeView.SelectedNode = _owner.TreeView.SelectedNode.LastNode;
                    }
                    else
                    {
                        var n = _owner.TreeView.InsertChildPage(_owner.TreeView.SelectedNode, page);
                        _owner.TreeView.SelectedNode = n;
                    }
                    _owner.TreeView.Focus();
                }
            }
        }
    }

    public void AddPageToProjectFolder()
    {
        var project = MainHost.Instance.Project;

        // In Simplified root mode the parent is the first project folder, whatever its active or
        // visible state. Otherwise it is the selected page if that is a project folder, or else
        // that page's own project folder.
        var parentNode =
            _owner.TreeView.RootMode == TreeRootMode.Simplified ?
            project.PageManager.GetFirstProjectFolder(PageActiveMode.Any, PageVisibleMode.Any) :
            _owner.TreeView.SelectedPage as WebProjectFolder ??
            _owner.TreeView.SelectedPage.ProjectFolder;

        using (project.AccessControlCentral.Check(PageAccessOperation.AddSubPages, parentNode))
        {
            var parentPage = parentNode;
            var page = WebPageManager.FactorNewPage(parentPage);

            using (var f = new AddNewPageForm())
            {
                f.ElementToEdit = page;
                f.AllowEmpty = false;

                if (f.ShowDialog(_owner.ParentForm) == DialogResult.OK)
                {
                    var parameters = new BackgroundWorkerLongProgressGuiParameters
                    {
                        OwnerForm = _owner.ParentForm,
                        Worker = (_, __) =>
                        {
                            MainHost.Instance.ApplyCulture();

                            var storeInformation = StoreInformation.All;

                            page.OrderPosition = project.PageManager.GetMaxChildPosition(parentPage) + 1;

                            page.Store(storeInformation);

                            new WebPageNewTemplateController(project).AddTemplateToPage(storeInformation, page);
                            new WebPageNewArticleController(project).AddDefaultArticleToPage(storeInformation, page);

                            project.PageManager.PushSubPagePermissionDown(page, project.SettingsGeneral.CurrentUser, true, storeInformation);
                        }
                    };

                    parameters.RunWorkerCompleted =
                        (_, args) =>
                        {
                            if (args?.Error != null && CancelHelper.IsOperationCanceledException(args.Error) == false)
                            {
                                throw args.Error;
                            }
                        };

                    parameters.ShowIfWorksLongerThan = BackgroundWorkerLongProgressGuiParameters.DefaultShowDelay;
                    parameters.Text = "Verarbeitung läuft…";
                    parameters.CancellationMode = ProgressCancellationMode.CancelButtonVisible;

                    using (new BackgroundWorkerLongProgressGui(parameters))
                    {
                    }

                    // In Simplified mode the node is inserted with a null parent node, at the
                    // tree's top level, instead of under the selected node.
                    if (_owner.TreeView.RootMode == TreeRootMode.Simplified)
                    {
                        var n = _owner.TreeView.InsertChildPage(null, page);
                        _owner.TreeView.SelectedNode = n;
                    }
                    else
                    {
                        if (_owner.TreeView.CheckRefreshDynamicChildren(_owner.TreeView.SelectedNode))
                        {
                            _owner.TreeView.SelectedNode = _owner.TreeView.SelectedNode.LastNode;
                        }
                        else
                        {
                            var n = _owner.TreeView.InsertChildPage(_owner.TreeView.SelectedNode, page);
                            _owner.TreeView.SelectedNode = n;
                        }
                    }

                    _owner.TreeView.Focus();
                }
            }

        }
    }
}
