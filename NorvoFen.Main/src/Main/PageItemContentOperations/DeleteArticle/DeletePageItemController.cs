/*
 * Deletes page items after the user confirms in the delete dialog, which receives all the items
 * wrapped in one WebPageItemCollection. The dialog result maps to a DeleteResultInformation. OK
 * deletes every item and reports WasDeleted, and Retry reports WantGoto with the page and item IDs
 * the dialog holds. Any other result reports WasCanceled. An empty array returns WasCanceled
 * without showing a dialog.
 */
using System.Windows.Forms;
using NorvoFen.Main.Tools;
using SolsaRel.General.UIUpdating;
using NorvoFen.RuntimeBase.ThreadPooling;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Common;

namespace NorvoFen.Main.Main.PageItemContentOperations.DeleteArticle
{
    internal sealed class DeletePageItemController
    {
        private readonly IUpdateUI _owner;
        private readonly ThreadPoolManager _threadPoolManager;

        public DeletePageItemController(ThreadPoolManager threadPoolManager, IUpdateUI owner)
        {
            _threadPoolManager = threadPoolManager;
            _owner = owner;
        }

        // ReSharper disable UnusedMember.Global
        public DeleteResultInformation DeletePageItems(WebPageItem[] pageItems)
        // ReSharper restore UnusedMember.Global
        {
            if (pageItems.Length > 0)
            {
                using (DeleteUsedElementForm formDeleteUsedElementForm = new DeleteUsedElementForm())
                {
                    WebEntityBase element = new WebPageItemCollection(pageItems);

                    formDeleteUsedElementForm.SetElement(element);

                    // The owner passed in must also implement IWin32Window, or this cast throws.
                    DialogResult dialogResult = formDeleteUsedElementForm.ShowDialog((IWin32Window)_owner);

                    if (dialogResult == DialogResult.OK)
                    {
                        // Each item is deleted inside its own delete-access scope. If a check or
                        // Delete throws partway, items earlier in the array stay deleted and the
                        // exception leaves this method.
                        foreach (var pageItem in pageItems)
                        {
                            using (pageItem.WebProject.AccessControlCentral.Check(
                                AccessOperation.Delete,
                                pageItem))
                            {
                                pageItem.Delete();
                            }
                        }
                        return new DeleteResultInformation
                                   {
                                       DeleteResult = DeleteResult.WasDeleted
                                   };
                    }
                    else if (dialogResult == DialogResult.Retry)
                    {
                        // Nothing is deleted on Retry; the page and page item IDs held by the
                        // dialog are passed back to the caller.
                        return new DeleteResultInformation
                                   {
                                       DeleteResult = DeleteResult.WantGoto,
                                       PageID = formDeleteUsedElementForm.PageID,
                                       PageItemID = formDeleteUsedElementForm.PageItemID
                                   };
                    }
                    else
                    {
                        return new DeleteResultInformation
                                   {
                                       DeleteResult = DeleteResult.WasCanceled
                                   };
                    }
                }
            }
            else
            {
                return new DeleteResultInformation
                           {
                               DeleteResult = DeleteResult.WasCanceled
                           };
            }
        }
    }
}
