/*
 * Toggles the active or visible flag of the page selected in the main page tree, each under an
 * Edit access check on that page. Both methods follow the same order: change the flag, store the
 * page, refresh its tree node, then queue a BuildWebsiteCurrentPage command for the same page
 * object through the owner control.
 */
using System;
using EltaTor.WinForms.Common;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;

namespace NorvoFen.Main.Main.LeftPageSection.Operations.Activate;

internal sealed class MainTreeActivatePageController
{
    #region Private
    /// <summary>
    /// Tree user control whose TreeView supplies the selected page and node for every toggle.
    /// </summary>
    private readonly MainPageTreeUserControl _owner;
    #endregion

    public MainTreeActivatePageController(MainPageTreeUserControl owner)
    {
        _owner = owner;
    }

    public void TogglePageActiveState()
    {
        using (MainHost.Instance.Project.AccessControlCentral.Check(AccessOperation.Edit, _owner.TreeView.SelectedPage))
        {
            var page = _owner.TreeView.SelectedPage;
            // Switching on sets ActiveBegin and ActiveEnd to DateTime.MinValue, while switching
            // off leaves both values as they were.
            if (page.IsActive)
            {
                page.IsActive = false;
            }
            else
            {
                page.IsActive = true;
                page.ActiveBegin = DateTime.MinValue;
                page.ActiveEnd = DateTime.MinValue;
            }
            page.Store();
            _owner.TreeView.UpdateChildPage(_owner.TreeView.SelectedNode, page);
            // The rebuild is handed to FormHelper with ViaControlBeginInvoke rather than run
            // inline, and only after the page has been stored.
            FormHelper.SyncOrAsyncInvoke(_owner, AsyncMode.ViaControlBeginInvoke, () =>
                UICommandRoutingEngine.Current.ExecuteCommand(
                    AppCommandTypes.BuildWebsiteCurrentPage,
                    new UICommandArgs().SetValue("page", page)));
        }
    }

    public void TogglePageVisibleState()
    {
        using (MainHost.Instance.Project.AccessControlCentral.Check(AccessOperation.Edit, _owner.TreeView.SelectedPage))
        {
            var page = _owner.TreeView.SelectedPage;
            page.IsVisible = !page.IsVisible;
            page.Store();
            _owner.TreeView.UpdateChildPage(_owner.TreeView.SelectedNode, page);
            FormHelper.SyncOrAsyncInvoke(_owner, AsyncMode.ViaControlBeginInvoke, () =>
                UICommandRoutingEngine.Current.ExecuteCommand(
                    AppCommandTypes.BuildWebsiteCurrentPage,
                    new UICommandArgs().SetValue("page", page)));
        }
    }
}
