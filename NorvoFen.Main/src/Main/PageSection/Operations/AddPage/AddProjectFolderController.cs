/*
 * Creates a new project folder through a modal edit dialog and adds it to the page tree. The
 * license feature limit is checked first. Create permission on the selected page is then held
 * while the folder is built, edited, positioned after the top-level children, stored and inserted
 * as a bold, selected node. Both caches are invalidated before the owner refreshes its UI.
 */
namespace NorvoFen.Main.Main.PageSection.Operations.AddPage
{
    using System.Windows.Forms;
    using NorvoFen.LicensingV13;
    using NorvoFen.Main.AppHost;
    using NorvoFen.Main.Pages;
    using NorvoFen.RuntimeBase.Caching;
    using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
    using NorvoFen.RuntimeBusinessLogic.Webbing.Articles.Inheritance.Helper;
    using NorvoFen.RuntimeBusinessLogic.Webbing.Articles.Rendering;
    using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
    using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
    using DevExpress.XtraTreeList.Nodes;

    internal sealed class AddProjectFolderController
    {
        private readonly MainPageTreeUserControl _owner;

        public AddProjectFolderController(MainPageTreeUserControl owner)
        {
            _owner = owner;
        }

        public void AddProjectFolder()
        {
            // Runs before the permission check and before any folder is built.
            LicenseManager.Instance.CheckFeatureLimit(FeatureTypes.ProjectFolders);
            var project = MainHost.Instance.WebProject;
            using (project.AccessControlCentral.Check(AccessOperation.Create, _owner.TreeView.SelectedPage))
            {
                // The folder is built without a parent, unlike the pages in AddPageController.
                WebProjectFolder pageNew = project.PageManager.FactorNewProjectFolder();
                using (ProjectFolderEditForm dlg = new ProjectFolderEditForm())
                {
                    dlg.SetElementToEdit(pageNew);
                    if (dlg.ShowDialog(_owner.ParentForm) == DialogResult.OK)
                    {
                        // A null argument stands for the root level, so a highest top-level
                        // position of 2 gives the new folder 3.
                        pageNew.OrderPosition = project.PageManager.GetMaxChildPosition(null) + 1;

                        pageNew.Store();
                        var nodeNew = _owner.TreeView.InsertChildPage(_owner.TreeView.SelectedNode, pageNew);
                        // Bold marks the inserted node as a folder.
                        _owner.TreeView.SetNodeBold(nodeNew, true);
                        _owner.TreeView.SelectedNode = nodeNew;

                        // Both the host memory cache and the project's query cache are invalidated
                        // after Store, so later reads see the new folder.
                        MainHost.Instance.MemCacheManager.InvalidateData();
                        project.DataQuerier.CacheManager.InvalidateData();

                        // The owner refreshes its UI last, after the tree and the caches reflect
                        // the new folder.
                        _owner.PerformUpdateUI();
                    }
                }
            }
        }
    }
}
