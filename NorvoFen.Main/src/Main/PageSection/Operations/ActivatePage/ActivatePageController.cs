/*
 * Flips the active flag of the page selected in the tree under an edit access check, stores the
 * page, then refreshes that page's node in the tree.
 */
using System;
using SolsaRel.General.UIUpdating;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;

namespace NorvoFen.Main.Main.PageSection.Operations.ActivatePage
{
   internal sealed class ActivatePageController
   {
      private readonly MainPageTreeUserControl _owner;

      public ActivatePageController(MainPageTreeUserControl owner)
      {
         _owner = owner;
      }

      public void TogglePageActiveState()
      {
         // The check and the later read both use SelectedPage, so the selection must not change in
         // between.
         using (MainHost.Instance.WebProject.AccessControlCentral.Check(AccessOperation.Edit, _owner.TreeView.SelectedPage))
         {
            WebPage page = _owner.TreeView.SelectedPage;

            if (page.IsActive)
            {
               page.IsActive = false;
            }

            else
            {
               // Activating also resets ActiveBegin and ActiveEnd to DateTime.MinValue;
               // deactivating leaves both values untouched.
               page.IsActive = true;
               page.ActiveBegin = DateTime.MinValue;
               page.ActiveEnd = DateTime.MinValue;
            }

            page.Store();

            // The node is refreshed only after Store, so the tree shows the persisted state.
            _owner.TreeView.UpdateChildPage(_owner.TreeView.SelectedNode, page);
         }
      }
   }
}
