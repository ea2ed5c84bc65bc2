/*
 * Asks the user to confirm deleting a page and, after confirmation, deletes it on a background
 * worker with a progress dialog that can cancel the work. DeletePage shows the confirmation dialog
 * inside a delete-access check for the page. It then warns about symlink targets on the page,
 * optionally notifies the recycler, and deletes the page with a cancelable copy of
 * StoreInformation.All. The outcome is returned as a PageDeleteResultInformation: deleted,
 * canceled, or a request to go to the page and article the dialog reports.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using NorvoFen.CommonInterfaces;
using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main.ContentOperations.Symlink.Delete;
using NorvoFen.Main.Project.Deletion;
using NorvoFen.RuntimeBase.Configuration;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Symlinks.Helper;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Recycler.Controllers.Serializing;
using NorvoFen.RuntimeGui.Progress;

namespace NorvoFen.Main.Main.ContentOperations.Page.Delete
{
    internal sealed class PageDeleteController
    {
        /// <summary>
        /// The owner is cast to IWin32Window for dialogs and with as to Control for the progress
        /// GUI, so an owner that is not a Control passes null there.
        /// </summary>
        private readonly IUpdateUI _owner;

        public PageDeleteController(IUpdateUI owner)
        {
            _owner = owner;
        }

        /// <summary>
        /// A null info is replaced by a default PageDeleteInformation; its WantRecycler decides
        /// whether the recycler is notified.
        /// </summary>
        public PageDeleteResultInformation DeletePage(WebPage page, PageDeleteInformation? info = null)
        {
            if (info == null)
                info = new PageDeleteInformation();

            // The dialog and the access-check scope are both disposed on every return path below.
            using (var form = new DeleteUsedElementForm())
            using (MainHost.Instance.Project.AccessControlCentral.Check(AccessOperation.Delete, page))
            {
                form.SetElement(page);
                // OK leads to deletion, Retry becomes a navigation request, and any other result
                // counts as canceled.
                DialogResult result = form.ShowDialog((IWin32Window)_owner);
                switch (result)
                {
                    case DialogResult.OK: {
                        // DeleteResult starts as None; the worker callbacks capture this object
                        // and overwrite the value.
                        var resultInformation = new PageDeleteResultInformation {
                            DeleteResult = PageDeleteResult.None
                        };

                        // The symlink-target check is passed as a delegate, so the warner decides
                        // whether to run it; any result other than Continue returns as canceled.
                        SymlinkDeleteWarnResult warnResult = SymlinkDeleteTargetsWarner.CheckWarnDeleteTarget(
                            (IWin32Window)_owner, 1, () =>
                                new ArticleSymlinkTargetChecker()
                                    .DoesContainSymlinkTargetArticles(page)
                        );

                        if (warnResult == SymlinkDeleteWarnResult.Continue) {
                            using (var worker = new BackgroundWorkerLongProgressGui(
                                       new BackgroundWorkerLongProgressGuiParameters {
                                           OwnerForm = _owner as Control,
                                           ShowIfWorksLongerThan
                                               = BackgroundWorkerLongProgressGuiParameters.DefaultShowDelay,
                                           Worker = (sender, a) => {
                                               // Applies the application's culture on the worker
                                               // thread before any work runs.
                                               MainHost.Instance.ApplyCulture();
                                               var singleBackgroundWorker = (BackgroundWorker)sender;

                                               try {
                                                   // Checks for cancellation first, so a cancel
                                                   // requested before the work starts skips the
                                                   // recycler notice and the deletion.
                                                   singleBackgroundWorker.CheckThrowCancel();
                                                   // The recycler is notified before the deletion,
                                                   // while the page still exists.
                                                   if (info.WantRecycler) {
                                                       var notifier = new RecyclerItemDeletionNotifier(
                                                           page.WebProject);

                                                       notifier.NotifyAboutToDelete(page, true);
                                                   }

                                                   // Cancelable is set on the clone and not on
                                                   // StoreInformation.All itself.
                                                   StoreInformation storeInformation =
                                                       StoreInformation.All.Clone();

                                                   storeInformation.Cancelable =
                                                       singleBackgroundWorker.GetCancelable();

                                                   // WasDeleted is set only if Delete returns without
                                                   // throwing.
                                                   page.Delete(storeInformation);

                                                   resultInformation.DeleteResult
                                                       = PageDeleteResult.WasDeleted;
                                               }
                                               catch (OperationCanceledException) {
                                                   // A direct OperationCanceledException marks the
                                                   // result canceled instead of propagating.
                                                   resultInformation.DeleteResult
                                                       = PageDeleteResult.WasCanceled;
                                               }
                                               catch (Exception exception) {
                                                   // Other exceptions that IsOperationCanceledException
                                                   // reports as cancellations are also treated as
                                                   // canceled; all others are rethrown with their stack
                                                   // trace.
                                                   if (exception.IsOperationCanceledException()) {
                                                       resultInformation.DeleteResult
                                                           = PageDeleteResult.WasCanceled;
                                                   }
                                                   else {
                                                       throw;
                                                   }
                                               }
                                           },
                                           RunWorkerCompleted = (_, args) => {
                                               // On completion, an error that is not a cancellation
                                               // is rethrown; a cancellation error or a cancelled
                                               // run sets WasCanceled and overrides what the worker
                                               // stored.
                                               if (args != null) {
                                                   if (args.Error != null && !args.Error.IsOperationCanceledException()) {
                                                       throw args.Error;
                                                   }

                                                   if (args.Error.IsOperationCanceledException()
                                                       || args.Cancelled) {
                                                       resultInformation.DeleteResult
                                                           = PageDeleteResult.WasCanceled;
                                                   }
                                               }
                                           },
                                           Text = "Löschen…",
                                           CancellationMode
                                               = ProgressCancellationMode.ProcessingDialogWithAbortButton,
                                       })
                            ) {
                            } // Using scope.

                            // Returns the shared result object after the worker's using scope has
                            // been left.
                            return resultInformation;
                        }
                        else {
                            return new PageDeleteResultInformation {
                                DeleteResult = PageDeleteResult.WasCanceled
                            };
                        }
                    }

                    // Retry is mapped to WantGoto and carries the PageID and ArticleID taken from
                    // the dialog.
                    case DialogResult.Retry:
                        return new PageDeleteResultInformation {
                            DeleteResult = PageDeleteResult.WantGoto,
                            PageID = form.PageID,
                            ArticleID = form.ArticleID
                        };

                    default:
                        return new PageDeleteResultInformation {
                            DeleteResult = PageDeleteResult.WasCanceled
                        };
                }
            } // IDisposable Scope.
        }
    }
}
