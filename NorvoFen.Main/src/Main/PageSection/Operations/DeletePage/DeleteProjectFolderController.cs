/*
 * Deletes the selected project folder after a delete permission check and a dialog that is given
 * the folder. OK deletes the selected node under a wait cursor, Retry calls the dialog's Goto, and
 * any other result does nothing.
 */
namespace NorvoFen.Main.Main.PageSection.Operations.DeletePage
{
    using System.Windows.Forms;
    using MoreLinq;
    using NorvoFen.Main.AppHost;
    using NorvoFen.Main.AnyWhere;
    using NorvoFen.Main.CommandRouting;
    using NorvoFen.Main.CommandRouting.Core;
    using NorvoFen.Main.Project.Deletion;
    using NorvoFen.Main.Project.ImagesAndTemplatesList;
    using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
    using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
    using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
    using NorvoFen.Main.AppHost;
    using SolsaRel.Skinning.CustomTreeList.Extended;
    using NorvoFenCommonLibrary.CommonExtensions.Misc;
    using NorvoFenCommonLibrary.CustomTreeList;
    using NorvoFenCommonLibrary.Logging;
    using EltaTor.WinForms.Common;
    using DevExpress.XtraTreeList.Nodes;

    internal sealed class DeleteProjectFolderController
    {
        private readonly MainPageTreeUserControl _owner;

        public DeleteProjectFolderController(MainPageTreeUserControl owner)
        {
            _owner = owner;
        }

        public void DeleteProjectFolder()
        {
            // The check reads the selection directly; the page is read again inside the block.
            using (MainHost.Instance.WebProject.AccessControlCentral.Check(AccessOperation.Delete, _owner.TreeView.SelectedPage))
            {
                var page = _owner.TreeView.SelectedPage;
                using (DeleteUsedElementForm dlg = new DeleteUsedElementForm())
                {
                    dlg.SetElement(page);
                    // The result is stored so that OK and Retry can both be tested.
                    var dialogResult = dlg.ShowDialog(_owner.ParentForm);
                    if (dialogResult == DialogResult.OK)
                    {
                        // The wait cursor covers only the tree deletion, not the dialog.
                        using (new WaitCursor(_owner))
                        {
                            // The selected node is passed, not the page object read above.
                            _owner.TreeView.Delete(_owner.TreeView.SelectedNode);
                        }
                    }
                    else if (dialogResult == DialogResult.Retry)
                    {
                        // Goto runs before the dialog is disposed at the end of the using block.
                        dlg.Goto();
                    }
                }
            }
        }
    }
}
