/*
 * Deletes articles after the user confirms in a DeleteUsedElementForm shown over the owner window.
 * It reports the outcome as an ArticleDeleteResultInformation: deleted, canceled, or a request to
 * go to the page and article the dialog holds.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.Main.Project.Deletion;
using SolsaRel.General.UIUpdating;

namespace NorvoFen.Main.Main.ArticleContentOperations.ArticleDelete
{
    internal sealed class ArticleDeleteController
    {
        private readonly IUpdateUI _owner;

        public ArticleDeleteController(IUpdateUI owner)
        {
            _owner = owner;
        }
        public ArticleDeleteResultInformation DeleteArticles(WebArticle[] articles)
        {
            // An empty array returns WasCanceled without showing the dialog.
            if(articles.Length == 0) return new ArticleDeleteResultInformation{DeleteResult = ArticleDeleteResult.WasCanceled};

            using (var dialog = new DeleteUsedElementForm())
            {
                dialog.SetElement(new List<WebArticle>(articles));
                var dialogResult = dialog.ShowDialog((IWin32Window)_owner);

                if (dialogResult == DialogResult.OK)
                {
                    foreach (var article in articles)
                    {
                        // Each deletion runs inside the disposable returned by the Delete access
                        // check for that article. If a later check or delete throws, the articles
                        // before it in the loop are already deleted.
                        using (article.WebProject.AccessControlCentral.Check(AccessOperation.Delete, article))
                        {
                            article.Delete();
                        }
                    }
                    return new ArticleDeleteResultInformation{DeleteResult = ArticleDeleteResult.WasDeleted};
                }
                if (dialogResult == DialogResult.Retry)
                {
                    // Retry is read as a navigation request, and the dialog's PageID and ArticleID
                    // are copied out for the caller.
                    return new ArticleDeleteResultInformation { DeleteResult = ArticleDeleteResult.WantGoto, PageID = dialog.PageID, ArticleID = dialog.ArticleID };
                }
                return new ArticleDeleteResultInformation { DeleteResult = ArticleDeleteResult.WasCanceled };
            }
        }
    }
}
