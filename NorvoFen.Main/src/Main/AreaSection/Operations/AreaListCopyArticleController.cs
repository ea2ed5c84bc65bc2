/*
 * Turns the selected rows of the area article list into their article objects and hands them to
 * the shared article copy logic, either as articles or as their URLs.
 */
using System.Linq;
using NorvoFen.Main.Main.ArticleContentOperations.ArticleCopy;
using EltaTor.WinForms.Common;

namespace NorvoFen.Main.Main.AreaSection.Operations
{
    internal sealed class AreaListCopyArticleController
    {
        private readonly Combined.AreaArticleListUserControl _owner;

        public AreaListCopyArticleController(Combined.AreaArticleListUserControl owner)
        {
            _owner = owner;
        }


        public void CopyArticles()
        {
            using (new WaitCursor(_owner))
            {
                // Each selected item's Tag must hold an article or the cast throws; an empty
                // selection yields an empty array.
                var articles = (from item in _owner.ListViewControl.SelectedItems.Cast<System.Windows.Forms.ListViewItem>() select (RuntimeBusinessLogic.Webbing.Articles.Core.WebArticle)item.Tag).ToArray();

                var controller = new ArticleCopyController(_owner);
                controller.CopyArticles(articles);
            }
        }

        public void CopyArticleUrls()
        {
            // Unlike CopyArticles, this path shows no wait cursor while it runs.
            var articles = (from item in _owner.ListViewControl.SelectedItems.Cast<System.Windows.Forms.ListViewItem>() select (RuntimeBusinessLogic.Webbing.Articles.Core.WebArticle)item.Tag).ToArray();

            var controller = new ArticleCopyController(_owner);
            controller.CopyArticleUrls(articles);
        }
    }
}
