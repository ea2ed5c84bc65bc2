/*
 * Edits a project folder through a modal dialog, either the folder of the selected tree page or,
 * in simple mode, the first active project folder. Each path holds an edit permission check on the
 * folder. On OK it stores the folder between CollectionProperty and CollectionPropertyFinished
 * inheritance notifications. Only the tree-based path then refreshes the selected node; the simple
 * path leaves the tree alone and uses a separate, simpler dialog.
 */
namespace NorvoFen.Main.Main.PageSection.Operations.EditPage
{
    using System.Windows.Forms;

    using NorvoFen.Main.AppHost;
    using NorvoFen.Main.Pages;
    using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
    using NorvoFen.RuntimeBusinessLogic.Webbing.Articles.Inheritance.Helper;
    using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
    using NorvoFen.RuntimeBusinessLogic.Webbing.Settings;
    using SolsaRel.Skinning.CustomTreeList.Extended;

    /// <summary>
    /// The class that is in charge of editing a project folder.
    /// </summary>
    public sealed class EditProjectFolderController
    {
        /// <summary>
        /// Tree control that supplies the selected page, the parent form for the dialog and the
        /// node to refresh.
        /// </summary>
        private readonly MainPageTreeUserControl _owner;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="owner"></param>
        public EditProjectFolderController(MainPageTreeUserControl owner)
        {
            _owner = owner;
        }

        /// <summary>
        /// Edit a project folder.
        /// </summary>
        public void EditProjectFolder()
        {
            // The folder comes from the selected page's ProjectFolder property, so the permission
            // check and the edit apply to the folder rather than to the page itself.
            var pf = _owner.TreeView.SelectedPage.ProjectFolder;
            using (MainHost.Instance.WebProject.AccessControlCentral.Check(AccessOperation.Edit, pf))
            {
                using (ProjectFolderEditForm dlg = new ProjectFolderEditForm())
                {
                    // The dialog is given the folder object itself, not a clone, unlike EditPage.
                    dlg.SetElementToEdit(pf);
                    if (dlg.ShowDialog(_owner.ParentForm) == DialogResult.OK)
                    {
                        // The start notification precedes Store and the finished notification
                        // follows it, the same bracket that page edits use.
                        pf.WebProject.InheritancePropagationManager.NotifyProjectFolderChanged(pf, InheritanceProjectFolderNotifyMode.CollectionProperty);

                        pf.Store();

                        pf.WebProject.InheritancePropagationManager.NotifyProjectFolderChanged(pf, InheritanceProjectFolderNotifyMode.CollectionPropertyFinished);

                        // The selected node is refreshed with the folder that was edited.
                        _owner.TreeView.UpdateChildPage(_owner.TreeView.SelectedNode, pf);
                    }
                }
            }
        }

        /// <summary>
        /// Edit the single project folder in simple mode.
        /// </summary>
        public void EditProjectFolderSimple()
        {
            // The folder is always the first active folder, visible or hidden, whatever is
            // selected in the tree.
            var pf = MainHost.Instance.WebProject.PageManager.GetFirstProjectFolder(PageActiveMode.ReturnOnlyActive, PageVisibleMode.ReturnVisibleAndHidden);
            using (MainHost.Instance.WebProject.AccessControlCentral.Check(AccessOperation.Edit, pf))
            {
                using (SimpleProjectFolderEditForm dlg = new SimpleProjectFolderEditForm())
                {
                    dlg.SetElementToEdit(pf);
                    if (dlg.ShowDialog(_owner.ParentForm) == DialogResult.OK)
                    {
                        // The same notification bracket is used as in EditProjectFolder, but no
                        // tree node is refreshed afterwards.
                        pf.WebProject.InheritancePropagationManager.NotifyProjectFolderChanged(pf, InheritanceProjectFolderNotifyMode.CollectionProperty);

                        pf.Store();

                        pf.WebProject.InheritancePropagationManager.NotifyProjectFolderChanged(pf, InheritanceProjectFolderNotifyMode.CollectionPropertyFinished);
                    }
                }
            }
        }
    }
}
