/*
 * Collects the articles behind the selected rows of the area list and passes them to the shared
 * cut logic, showing a wait cursor until that call returns.
 */
using System.Linq;
using NorvoFen.Main.Main.ArticleContentOperations.ArticleCut;
using EltaTor.WinForms.Common;

namespace NorvoFen.Main.Main.AreaSection.Operations
{
    internal sealed class AreaListCutArticleController
    {
        private readonly Combined.AreaArticleListUserControl _owner;

        public AreaListCutArticleController(Combined.AreaArticleListUserControl owner)
        {
            _owner = owner;
        }

        public void CutArticles()
        {
            using (new WaitCursor(_owner))
            {
                // Tags must hold articles; an empty selection still reaches the cut controller as
                // an empty array.
                var articles = (from item in _owner.ListViewControl.SelectedItems.Cast<System.Windows.Forms.ListViewItem>() select (RuntimeBusinessLogic.Webbing.Articles.Core.WebArticle)item.Tag).ToArray();

                var controller = new ArticleCutController(_owner);
                controller.CutArticles(articles);
            }
        }
    }
}
