/*
 * Deletes the selected page after a delete permission check and a dialog that is given that page.
 * OK removes the selected node through the tree view, Retry calls the dialog's Goto, and any other
 * result does nothing.
 */
namespace NorvoFen.Main.Main.PageSection.Operations.DeletePage
{
    using System.Windows.Forms;
    using MoreLinq;
    using NorvoFen.Main.AnyWhere;
    using NorvoFen.Main.App;
    using NorvoFen.Main.AppHost;
    using NorvoFen.Main.CommandRouting;
    using NorvoFen.Main.CommandRouting.Core;
    using NorvoFen.Main.Project.Deletion;
    using NorvoFen.Main.Project.ImagesAndTemplatesList;
    using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
    using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
    using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
    using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
    using SolsaRel.Skinning.CustomTreeList.Extended;
    using NorvoFenCommonLibrary.CommonExtensions.Misc;
    using NorvoFenCommonLibrary.CustomTreeList;
    using NorvoFenCommonLibrary.Logging;
    using DevExpress.XtraTreeList.Nodes;

    internal sealed class DeletePageController
    {
        private readonly MainPageTreeUserControl _owner;

        public DeletePageController(MainPageTreeUserControl owner)
        {
            _owner = owner;
        }

        public void DeletePage()
        {
            // The page is read before the check and used both for the check and for the dialog.
            var page = _owner.TreeView.SelectedPage;
            using (MainHost.Instance.WebProject.AccessControlCentral.Check(AccessOperation.Delete, page))
            {
                using (DeleteUsedElementForm dlg = new DeleteUsedElementForm())
                {
                    dlg.SetElement(page);
                    // The result is stored so that it can be compared twice.
                    var dialogResult = dlg.ShowDialog(_owner.ParentForm);
                    if (dialogResult == DialogResult.OK)
                    {
                        // The selected node is deleted through the tree view, which is passed the
                        // node rather than the page object.
                        _owner.TreeView.Delete(_owner.TreeView.SelectedNode);
                    }
                    else if (dialogResult == DialogResult.Retry)
                    {
                        // Goto is called while the dialog is still inside its using block, before
                        // it is disposed.
                        dlg.Goto();
                    }
                }
            }
        }
    }
}
