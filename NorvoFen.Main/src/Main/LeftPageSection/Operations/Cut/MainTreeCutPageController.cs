/*
 * Puts the ID of the selected tree page on the producer clipboard under a Delete access check,
 * then marks the command routing state dirty.
 */
using NorvoFen.Main.App;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Clipboard;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;

namespace NorvoFen.Main.Main.LeftPageSection.Operations.Cut;

internal sealed class MainTreeCutPageController
{
    #region Private
    private readonly MainPageTreeUserControl _owner;
    #endregion

    public MainTreeCutPageController(MainPageTreeUserControl owner)
    {
        _owner = owner;
    }

    public void CutPage()
    {
        using (MainHost.Instance.Project.AccessControlCentral.Check(AccessOperation.Delete, _owner.TreeView.SelectedPage))
        {
            // If no page is selected, a ZpMainException is thrown and nothing reaches the
            // clipboard.
            if (!_owner.TreeView.IsPageSelected) throw new ZpMainException("A page must be selected.");

            ProducerClipboard.PutPageOnClipboard(_owner.TreeView.SelectedPageID, false, null);
            UICommandRoutingEngine.Current.NotifyStateDirty();
        }
    }
}
