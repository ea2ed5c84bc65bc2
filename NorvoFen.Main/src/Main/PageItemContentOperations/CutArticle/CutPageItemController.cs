/*
 * Marks page items for a cut by putting their IDs on the application's page-item clipboard with
 * the flag false, then notifies the command routing engine. Before that it opens and at once
 * closes access checks: edit-page-item on the first item's page, then edit on each item, all
 * through the first item's project. If any check throws, nothing reaches the clipboard.
 */
using System.Linq;
using SolsaRel.General.UIUpdating;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBase.ThreadPooling;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Common;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Main.Main.PageItemContentOperations.CutArticle
{
    internal sealed class CutPageItemController
    {
        private readonly IUpdateUI _owner;
        private readonly ThreadPoolManager _threadPoolManager;

        public CutPageItemController(ThreadPoolManager threadPoolManager, IUpdateUI owner)
        {
            _threadPoolManager = threadPoolManager;
            _owner = owner;
        }

        public void CutPageItems(WebPageItem[] pageItems)
        {
            // An empty array is ignored, with no checks and no notification.
            if (pageItems.Length > 0)
            {
                // The first item's project serves all checks, and only the first item's page gets
                // the page-level check.
                WebProject project = pageItems[0].WebProject;

                using (project.AccessControlCentral.Check(
                           PageAccessOperation.EditPageItem,
                           pageItems[0].Page))
                {
                }

                // Each item gets its own edit check, so if any single item's check throws, the
                // whole cut stops.
                foreach (var pageItem in pageItems)
                {
                    using (project.AccessControlCentral.Check(
                               AccessOperation.Edit,
                               pageItem))
                    {
                    }
                }

                ProducerClipboard.PutPageItemsOnClipboard(
                    pageItems.Select(s => s.ID).ToIntCollection(), false);

                UICommandRoutingEngine.Current.NotifyStateDirty();
            }
        }
    }
}
