/*
 * Copies the tree's selected page in two ways. CopyPage puts the page ID on the application
 * clipboard as a copy and tells command routing that its state changed. CopyPageUrl puts the
 * page's object ID string on the Windows clipboard. Both read the selection from the owner's tree
 * view and run under an edit access check on the selected page.
 */
using System.Windows.Forms;
using NorvoFen.Main.App;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Clipboard;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;

namespace NorvoFen.Main.Main.LeftPageSection.Operations.Copy;

public sealed class MainTreeCopyPageController
{
    #region Private
    private readonly MainPageTreeUserControl _owner;
    #endregion

    public MainTreeCopyPageController(MainPageTreeUserControl owner)
    {
        _owner = owner;
    }

    public void CopyPage()
    {
        // The edit check runs before the selection test below, so it is made even when no page is
        // selected.
        using (MainHost.Instance.Project.AccessControlCentral.Check(AccessOperation.Edit, _owner.TreeView.SelectedPage))
        {
            using (new EltaTor.WinForms.Common.WaitCursor(_owner))
            {
                if (!_owner.TreeView.IsPageSelected)
                {
                    throw new ZpMainException("A page must be selected.");
                }

                // True marks a copy, unlike the false used by cut.
                ProducerClipboard.PutPageOnClipboard(_owner.TreeView.SelectedPageID, true, null);
                // Runs after the clipboard changes, so command routing rebuilds its state with the
                // page now on the clipboard.
                UICommandRoutingEngine.Current.NotifyStateDirty();
            }
        }
    }

    /// <summary>
    /// Puts the object ID string of the selected page or project folder on the Windows clipboard.
    /// Any other selection mode, or no selected node, copies nothing.
    /// </summary>
    public void CopyPageUrl()
    {
        using (MainHost.Instance.Project.AccessControlCentral.Check(AccessOperation.Edit, _owner.TreeView.SelectedPage))
        {
            var sel = _owner.TreeView.SelectedNode;
            if (sel != null)
            {
                switch (_owner.TreeView.SelectionInfo.SelectionMode)
                {
                    // Both modes share one branch, and the string is built from SelectedPage in
                    // either case.
                    case TreeSelectionMode.Page:
                    case TreeSelectionMode.ProjectFolder:
                        {
                            var copyStr = WebHelper.BuildObjectIDString(_owner.TreeView.SelectedPage);
                            System.Windows.Forms.Clipboard.SetText(copyStr);
                            break;
                        }
                }
            }
        }
    }
}
