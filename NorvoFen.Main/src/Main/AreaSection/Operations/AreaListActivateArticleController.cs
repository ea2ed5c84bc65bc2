/*
 * Toggles the active state of the articles selected in the owning area list. Each selected row's
 * WebArticle is handed to ArticleActivateController, and then the list is refilled so its rows
 * show the new state.
 */
using System.Linq;
using NorvoFen.Main.Main.AreaSection.Combined;
using NorvoFen.Main.Main.ArticleContentOperations.ArticleActivate;
using NorvoFen.RuntimeBusinessLogic.Webbing.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Main.Main.AreaSection.Operations
{
    internal sealed class AreaListActivateArticleController
    {
        private readonly AreaArticleListUserControl _owner;

        public AreaListActivateArticleController(AreaArticleListUserControl owner)
        {
            _owner = owner;
        }

        // Artikel aktivieren / deaktivieren
        public void TogglePageItemsActiveState()
        {
            var articles = _owner.ListViewControl.SelectedItems.Cast<System.Windows.Forms.ListViewItem>()
                .Select(item => (WebArticle)item.Tag)
                .ToArray();

            var controller = new ArticleActivateController(_owner);
            controller.ToggleArticlesActiveState(articles);

            // Refill runs even when no rows were selected and the article array was empty.
            _owner.Refill();
        }
    }
}
