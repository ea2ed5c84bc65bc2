/*
 * Edits tree pages through two dialogs, each under an Edit access check on the page. EditPageTitle
 * reuses AddNewPageForm on the page itself and reports whether anything changed. EditPage edits a
 * clone in PageEditForm and copies it back on OK. Both send a pageEdited event, refresh the
 * selected tree node, and can run ShowPageInPreview while a preview build state is Building.
 */
using System.Windows.Forms;
using NorvoFen.Main.App;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.MiscHelper;
using NorvoFen.Main.Pages.Add;
using NorvoFen.Main.Pages.Edit;
using NorvoFen.Main.Properties;
using NorvoFen.Main.WebNotifications;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using NorvoFen.RuntimeGui.Progress;

namespace NorvoFen.Main.Main.LeftPageSection.Operations.Edit;

internal sealed class MainTreeEditPageController
{
    #region Private
    private readonly MainPageTreeUserControl _owner;
    #endregion

    public MainTreeEditPageController(MainPageTreeUserControl owner)
    {
        _owner = owner;
    }

    /// <summary>
    /// Returns true only when the dialog closes with OK and the form reports a change. A cancel or
    /// an unchanged title returns false, with no event and no tree update. If buildPage is false,
    /// the preview command is skipped.
    /// </summary>
    internal bool EditPageTitle(WebPage page, bool buildPage)
    {
        using (MainHost.Instance.Project.AccessControlCentral.Check(AccessOperation.Edit, page))
        {
            using var f = new AddNewPageForm();
            f.Text = Resources.MainPageTreeUserControlNew_EditPageTitle_Title;
            // AllowEmpty is true here, whereas the add controllers set it to false.
            f.AllowEmpty = true;
            f.ElementToEdit = page;
            if (f.ShowDialog(_owner.ParentForm) == DialogResult.OK && f.AnythingChanged)
            {
                WebNotificationsController.Instance.AsyncNotifyEvent("pageEdited", MainHost.Instance.Project, null);
                _owner.TreeView.UpdateChildPage(_owner.TreeView.SelectedNode, page);

                if (buildPage && (page.PreviewBuildState == PageBuildState.Building || page.PreviewDelayedBuildState == PageBuildState.Building))
                {
                    var args = new UICommandArgs()
                        .SetValue("page", page);

                    UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.ShowPageInPreview, args);
                }

                return true;
            }
            return false;
        }
    }

    #region new style
    public void EditPage()
    {
        // If the TreeView is null or no page is selected, the method does nothing.
        var page = _owner.TreeView?.SelectedPage;
        if (page != null)
        {
            using (MainHost.Instance.Project.AccessControlCentral.Check(AccessOperation.Edit, page))
            {
                using (var f = new PageEditForm())
                {
                    // The dialog works on a full clone, so cancelling leaves the page as it was.
                    // Only on OK are the values copied back and the page stored.
                    var clone = page.Clone(StoreInformation.All);
                    f.PageToEdit = clone;
                    if (f.ShowDialog(_owner.ParentForm) == DialogResult.OK)
                    {
                        WebNotificationsController.Instance.AsyncNotifyEvent("pageEdited", MainHost.Instance.Project, null);

                        page.CopyFrom(clone);
                        page.Store();
                        _owner.TreeView.UpdateChildPage(_owner.TreeView.SelectedNode, page);

                        if (page.PreviewBuildState == PageBuildState.Building || page.PreviewDelayedBuildState == PageBuildState.Building)
                        {
                            var args = new UICommandArgs()
                                .SetValue("page", page);

                            UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.ShowPageInPreview, args);
                        }
                    }
                }
            }
        }
    }
    #endregion
}
