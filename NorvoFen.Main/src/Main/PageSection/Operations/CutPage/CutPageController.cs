/*
 * Puts the selected page on the producer clipboard with the copy flag set to false, under a delete
 * permission check, and then marks command states as dirty. The method throws if no page is
 * selected.
 */
namespace NorvoFen.Main.Main.PageSection.Operations.CutPage
{
    using System;

    using NorvoFen.Main.App;
    using NorvoFen.Main.AppHost;
    using NorvoFen.Main.CommandRouting.Core;
    using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;

    internal sealed class CutPageController
    {
        private readonly MainPageTreeUserControl _owner;

        public CutPageController(MainPageTreeUserControl owner)
        {
            _owner = owner;
        }

        public void CutPage()
        {
            // Cutting is checked as a delete operation, while copying is checked as an edit.
            using (MainHost.Instance.WebProject.AccessControlCentral.Check(AccessOperation.Delete, _owner.TreeView.SelectedPage))
            {
                if (_owner.TreeView.IsPageSelected == false) throw new Exception("A page must be selected.");
                // False distinguishes a cut from a copy on the producer clipboard.
                ProducerClipboard.PutPageOnClipboard(_owner.TreeView.SelectedPageID, false);

                UICommandRoutingEngine.Current.NotifyStateDirty();
            }
        }
    }
}
