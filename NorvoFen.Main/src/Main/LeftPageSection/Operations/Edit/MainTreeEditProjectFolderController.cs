/*
 * Edits the project folder of the selected tree page in ProjectFolderEditForm under an Edit access
 * check, and stores it on OK.
 */
using DevExpress.XtraTreeList.Nodes;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Pages.ProjectFolder;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;

namespace NorvoFen.Main.Main.LeftPageSection.Operations.Edit;

public sealed class MainTreeEditProjectFolderController
{
    #region Private
    private readonly MainPageTreeUserControl _owner;
    #endregion

    public MainTreeEditProjectFolderController(MainPageTreeUserControl owner)
    {
        _owner = owner;
    }

    #region new style
    public void EditProjectFolder()
    {
        // The folder comes from the selected page's ProjectFolder property, so selecting a page
        // inside a folder edits that folder.
        var pf = _owner.TreeView.SelectedPage.ProjectFolder;
        using (MainHost.Instance.Project.AccessControlCentral.Check(AccessOperation.Edit, pf))
        {
            using (var f = new ProjectFolderEditForm())
            {
                f.SetElementToEdit(pf);
                if (f.ShowDialog(_owner.ParentForm) == System.Windows.Forms.DialogResult.OK)
                {
                    pf.Store();

                    // The tree node is refreshed only when the selected node's tag is a
                    // NodeTagWrapper of type ProjectFolder. Otherwise the folder is stored but the
                    // node is left as it is.
                    var node = _owner.TreeView.SelectedNode.Tag as NodeTagWrapper;
                    if (node != null && node.NodeType == TreeSelectionMode.ProjectFolder)
                    {
                        _owner.TreeView.UpdateChildPage(_owner.TreeView.SelectedNode, pf);
                    }
                }
            }
        }
    }
    #endregion
}
