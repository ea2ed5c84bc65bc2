/*
 * Creates a new top-level project folder after a license limit check and a Create access check.
 * The page manager builds the folder and ProjectFolderEditForm edits it. Only on OK is it given a
 * position, stored and shown in the tree, after which both memory caches are invalidated and the
 * owner's UI is updated.
 */
using DevExpress.XtraTreeList.Nodes;
using System.Windows.Forms;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Pages.ProjectFolder;
using NorvoFen.LicensingV16;
using NorvoFen.RuntimeBase.Caching;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Main.Main.LeftPageSection.Operations.Add;

internal sealed class MainTreeAddProjectFolderController
{
    #region Private
    private readonly MainPageTreeUserControl _owner;
    #endregion

    public MainTreeAddProjectFolderController(MainPageTreeUserControl owner)
    {
        _owner = owner;
    }

    public void AddProjectFolder()
    {
        // Runs before the access check and the dialog, so the limit is applied before any folder
        // is made.
        LicenseManager.Instance.CheckFeatureLimit(FeatureTypes.NumberOfProjectFolders);

        var project = MainHost.Instance.Project;

        using (project.AccessControlCentral.Check(AccessOperation.Create, _owner.TreeView.SelectedPage))
        {
            // Counted before the new folder exists. With zero or one folder beforehand (count 1,
            // say) the whole tree is refilled, and with two or more the new node is inserted and
            // selected.
            var count = project.PageManager.ProjectFolderCount();
            var pf = project.PageManager.FactorNewProjectFolder();
            using (var f = new ProjectFolderEditForm())
            {
                f.SetElementToEdit(pf);
                if (f.ShowDialog(_owner.ParentForm) == DialogResult.OK)
                {
                    // A null parent asks for the highest top-level position. One past it places
                    // the folder last.
                    pf.OrderPosition = project.PageManager.GetMaxChildPosition(null) + 1;

                    pf.Store();

                    if (count <= 1)
                    {
                        _owner.TreeView.Refill();
                    }
                    else
                    {
                        var n = _owner.TreeView.InsertChildPage(null, pf);
                        _owner.TreeView.SelectedNode = n;
                    }

                    MainHost.Instance.MemCacheManager.InvalidateData();
                    // Either the querier or its cache manager may be null, and then this step is
                    // skipped.
                    project.DataQuerier?.CacheManager?.InvalidateData();
                    _owner.PerformUpdateUI();
                }
            }
        }
    }
}
