/*
 * Passes every article selected in the area list to the shared external editing logic as one
 * array, without reloading the list afterwards.
 */
using System.Linq;
using NorvoFen.Main.Main.ArticleContentOperations.ArticleExternal;
using EltaTor.WinForms.Common;

namespace NorvoFen.Main.Main.AreaSection.Operations
{
    internal sealed class AreaListExternalArticleController
    {
        private readonly Combined.AreaArticleListUserControl _owner;

        public AreaListExternalArticleController(Combined.AreaArticleListUserControl owner)
        {
            _owner = owner;
        }

        public void EditPageItemExternally(RuntimeBusinessLogic.Webbing.Pages.WebPage parentPage)
        {
            // Tags must hold articles; an empty selection is passed on as an empty array.
            var articles = (from item in _owner.ListViewControl.SelectedItems.Cast<System.Windows.Forms.ListViewItem>() select (RuntimeBusinessLogic.Webbing.Articles.Core.WebArticle)item.Tag).ToArray();

            var controller = new ArticleExternalController(_owner);
            controller.EditArticles(articles);
        }
    }
}
