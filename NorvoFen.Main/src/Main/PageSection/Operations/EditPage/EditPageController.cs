/*
 * Edits pages selected in the tree through two dialogs. A title dialog edits the page object
 * directly and reports whether anything changed. A full edit dialog works on a clone that is
 * copied back only on OK. Both run under an edit permission check, send a pageEdited notification,
 * bracket Store between CollectionProperty and CollectionPropertyFinished inheritance
 * notifications, refresh the selected tree node, and open the preview when the page's build state
 * is DoBuild.
 */
namespace NorvoFen.Main.Main.PageSection.Operations.EditPage
{
    using System.Linq;
    using System.Windows.Forms;
    using NorvoFen.Main.AppHost;
    using NorvoFen.Main.CommandRouting;
    using NorvoFen.Main.CommandRouting.Core;
    using NorvoFen.Main.Importing;
    using NorvoFen.Main.Main.PageSection;
    using NorvoFen.Main.MiscHelper;
    using NorvoFen.Main.Pages;
    using NorvoFen.Main.Pages.Edit;
    using NorvoFen.Main.Project.Importing;
    using NorvoFen.Main.Project.Xml;
    using NorvoFen.Main.Properties;
    using NorvoFen.Main.WebNotifications;
    using NorvoFen.RuntimeBusinessLogic.Serialization;
    using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
    using NorvoFen.RuntimeBusinessLogic.Webbing.Articles.Inheritance.Helper;
    using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
    using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
    using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
    using NorvoFen.RuntimeBusinessLogic.Webbing.Settings;
    using SolsaRel;
    using SolsaRel.Skinning.CustomTreeList.Extended;
    using NorvoFenCommonLibrary;
    using NorvoFenCommonLibrary.CommonExtensions.Misc;
    using NorvoFenCommonLibrary.CustomTreeList;
    using DevExpress.XtraTreeList.Nodes;

    internal sealed class EditPageController
    {
        private readonly MainPageTreeUserControl _owner;

        public EditPageController(MainPageTreeUserControl owner)
        {
            _owner = owner;
        }

        /// <summary>
        /// Edits only the page title and page name of a page.
        /// </summary>
        /// <param name="page">The page to edit.</param>
        /// <returns>True if something changed.</returns>
        internal bool EditPageTitle(WebPage page, bool buildPage)
        {
            var project = MainHost.Instance.WebProject;
            using (project.AccessControlCentral.Check(AccessOperation.Edit, page))
            {
                using (AddNewPageForm dlg = new AddNewPageForm())
                {
                    dlg.Text = Resources.MainPageTreeUserControlNew_EditPageTitle_Title;
                    // True lets empty input through, unlike adding a page.
                    dlg.AllowEmpty = true;
                    dlg.ElementToEdit = page;
                    // AnythingChanged is read only after OK, so OK with no change returns false
                    // and stores nothing.
                    if (dlg.ShowDialog(_owner.ParentForm) == DialogResult.OK
                        && dlg.AnythingChanged)
                    {
                        // The notification carries an empty info array.
                        WebNotificationsController.Instance.AsyncNotifyEvent("pageEdited", MainHost.Instance.WebProject, null, new InfoValue[0]);

                        // The CollectionProperty notification comes before Store and
                        // CollectionPropertyFinished after it, so propagation sees the start and
                        // end of the change.
                        page.WebProject.InheritancePropagationManager.NotifyPageChanged(page, InheritancePageNotifyMode.CollectionProperty, null);

                        page.Store();

                        page.WebProject.InheritancePropagationManager.NotifyPageChanged(page, InheritancePageNotifyMode.CollectionPropertyFinished, null);

                        // Refreshes the tree's selected node with the page that was passed in.
                        _owner.TreeView.UpdateChildPage(_owner.TreeView.SelectedNode, page);

                        // The preview opens only when the caller asks for it and the page is
                        // marked DoBuild.
                        if (buildPage && page.PreviewBuildState == PageBuildState.DoBuild)
                        {
                            UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.ShowPageInPreview, new UICommandArgs().SetValue("page", page));
                        }

                        return true;
                    }
                    // Returned for Cancel and also for OK with nothing changed.
                    return false;
                }
            }
        }

        /// <summary>
        /// Edits the selected page.
        /// </summary>
        public void EditPage()
        {
            // With no tree view or no selected page the method does nothing.
            var page = _owner.TreeView == null ? null : _owner.TreeView.SelectedPage;
            if (page != null)
            {
                var project = MainHost.Instance.WebProject;
                using (project.AccessControlCentral.Check(AccessOperation.Edit, page))
                {
                    using (PageEditForm dlg = new PageEditForm())
                    {
                        // The dialog edits a full clone, so a dialog result other than OK leaves
                        // the real page as it was.
                        var pageDummy = (WebPage)page.Clone(NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring.StoreInformation.All);
                        dlg.PageToEdit = pageDummy;
                        // Unlike EditPageTitle, any OK stores the page, even if nothing changed.
                        if (dlg.ShowDialog(_owner.ParentForm) == DialogResult.OK)
                        {
                            WebNotificationsController.Instance.AsyncNotifyEvent("pageEdited", MainHost.Instance.WebProject, null, new InfoValue[0]);

                            page.WebProject.InheritancePropagationManager.NotifyPageChanged(page, InheritancePageNotifyMode.CollectionProperty, null);

                            // The clone's values are copied into the real page after the start
                            // notification and before Store.
                            page.CopyFrom(pageDummy);
                            page.Store();

                            page.WebProject.InheritancePropagationManager.NotifyPageChanged(page, InheritancePageNotifyMode.CollectionPropertyFinished, null);

                            _owner.TreeView.UpdateChildPage(_owner.TreeView.SelectedNode, page);

                            // There is no caller flag here; the build state alone decides whether
                            // the preview opens.
                            if (page.PreviewBuildState == PageBuildState.DoBuild)
                            {
                                UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.ShowPageInPreview, new UICommandArgs().SetValue("page", page));
                            }
                        }
                    }
                }
            }
        }
    }
}
