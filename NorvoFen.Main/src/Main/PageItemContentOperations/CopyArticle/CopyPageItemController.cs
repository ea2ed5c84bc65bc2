/*
 * Puts page items on the application's page-item clipboard for a copy, or puts the ID strings of
 * the articles among them on the system clipboard as text. A copy passes only the item IDs with
 * the flag true, where a cut passes false, and makes no access check. Afterwards the command
 * routing engine is notified through NotifyStateDirty.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SolsaRel.General.UIUpdating;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.RuntimeBase.Collections;
using NorvoFen.RuntimeBase.ThreadPooling;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Articles;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageItems.Common;

namespace NorvoFen.Main.Main.PageItemContentOperations.CopyArticle
{
    internal sealed class CopyPageItemController
    {
        private readonly IUpdateUI _owner;
        private readonly ThreadPoolManager _threadPoolManager;

        public CopyPageItemController(ThreadPoolManager threadPoolManager, IUpdateUI owner)
        {
            _threadPoolManager = threadPoolManager;
            _owner = owner;
        }

        public void CopyPageItems(WebPageItem[] pageItems)
        {
            // An empty array does nothing: the clipboard is untouched and no notification is sent.
            if (pageItems.Length > 0)
            {
                // even allow inheritable items to be copied for such use-cases:
                // - clone inheriting page -> ctrl-c, ctrl-v to another page -> will yield cloned-looking result, ha ha.

                ProducerClipboard.PutPageItemsOnClipboard(
                    pageItems.Select(s => s.ID).ToIntCollection(), true);

                UICommandRoutingEngine.Current.NotifyStateDirty();
            }
        }

        public void CopyPageItemUrls(WebPageItem[] pageItems)
        {
            if (pageItems.Length > 0)
            {
                // Builds one line per article and skips other item types. Two articles give their
                // two ID strings, each followed by a line break, and TrimEnd then drops the final
                // break.
                string urlsText = String.Empty;

                foreach (var pageItem in pageItems)
                {
                    if (pageItem.Type == PageItemType.Article)
                    {
                        string s = RuntimeBusinessLogic.Webbing.Misc.WebHelper.BuildObjectIDString((WebArticle)pageItem);

                        urlsText += s + Environment.NewLine;
                    }
                }

                urlsText = urlsText.TrimEnd();

                // at least one article found?
                if (!String.IsNullOrEmpty(urlsText))
                {
                    // Only reached when at least one article produced text, since
                    // Clipboard.SetText rejects an empty string. With no articles, the clipboard
                    // keeps its previous content.
                    Clipboard.SetText(urlsText);
                }
            }
        }
    }
}
