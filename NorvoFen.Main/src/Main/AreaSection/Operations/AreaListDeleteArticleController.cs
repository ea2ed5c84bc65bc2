/*
 * Deletes the articles selected in the area list through the shared delete logic, then reloads the
 * list and acts on the outcome that logic reports.
 */
using System.Linq;
using NorvoFen.Main.Main.ArticleContentOperations.ArticleDelete;
using EltaTor.WinForms.Common;

namespace NorvoFen.Main.Main.AreaSection.Operations
{
    internal sealed class AreaListDeleteArticleController
    {
        private readonly Combined.AreaArticleListUserControl _owner;

        public AreaListDeleteArticleController(Combined.AreaArticleListUserControl owner)
        {
            _owner = owner;
        }

        public void DeletePageItems()
        {
            // With nothing selected the method does nothing, and the list is not reloaded.
            if (_owner.ListViewControl.SelectedItems.Count > 0)
            {
                var articles = (from item in _owner.ListViewControl.SelectedItems.Cast<System.Windows.Forms.ListViewItem>() select (RuntimeBusinessLogic.Webbing.Articles.Core.WebArticle) item.Tag).ToArray();

                var controller = new ArticleDeleteController(_owner);
                var resultInformation = controller.DeleteArticles(articles);

                // The list is reloaded before the outcome is examined, so it is refreshed even
                // when the deletion was canceled or leads to navigation.
                _owner.Refill();

                switch (resultInformation.DeleteResult)
                {
                    case ArticleDeleteResult.WasDeleted:
                        break;
                    case ArticleDeleteResult.WasCanceled:
                        break;
                    // The result carries a page id and an article id, which go to the page tree
                    // navigation.
                    case ArticleDeleteResult.WantGoto:
                        {
                            PageSection.TreeGotoController.Goto(resultInformation.PageID, resultInformation.ArticleID,
                                true, false, true);
                        }
                        break;
                    default:
                        // Any result value not handled above throws.
                        throw new System.ArgumentOutOfRangeException();
                }
            }
        }
    }
}
