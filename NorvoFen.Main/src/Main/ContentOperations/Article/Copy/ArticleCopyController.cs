/*
 * Copies a selection of articles to the clipboard, either as article IDs through ProducerClipboard
 * or as plain text of their object ID strings, one per line.
 */
namespace NorvoFen.Main.Main.ContentOperations.Article.Copy
{
    using System.Linq;
    using System.Windows.Forms;
    using NorvoFen.ExtendedControls.Core.General.UIUpdating;
    using NorvoFen.Main.CommandRouting.Core;
    using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
    using NorvoFen.Main.Clipboard;
    using NorvoFen.RuntimeBase.Collections;
    using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
    using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;

    internal sealed class ArticleCopyController
    {
        private readonly IUpdateUI _owner;
        public ArticleCopyController(IUpdateUI owner)
        {
            _owner = owner;
        }

        public void CopyArticles(WebArticle[] articles)
        {
            // An empty selection does nothing; the call passes true where the cut controller
            // passes false.
            if (articles.Length > 0)
            {
                ProducerClipboard.PutArticlesOnClipboard(
                    articles.Select(s => s.ID).ToIntCollection(), true, null);
                UICommandRoutingEngine.Current.NotifyStateDirty();
            }
        }

        public void CopyArticleUrls(WebArticle[] articles)
        {
            if (articles.Length > 0)
            {
                // Each string gets a trailing newline and TrimEnd drops the last one: for strings
                // A and B, "A newline B newline" becomes "A newline B".
                string result =
                    articles.Select(article => article.BuildObjectIDString()).Aggregate(
                        string.Empty, (current, url) => current + (url + System.Environment.NewLine));
                result = result.TrimEnd();

                // Clipboard.SetText throws on an empty string, so it is only called when there is
                // text.
                if (!string.IsNullOrEmpty(result))
                {
                    Clipboard.SetText(result);
                }
            }
        }
    }
}
