/*
 * Opens the first selected article of the area list in the shared edit logic and reloads the list
 * only when that edit reports success.
 */
using NorvoFen.Main.Main.ArticleContentOperations.ArticleEdit;
using EltaTor.WinForms.Common;

namespace NorvoFen.Main.Main.AreaSection.Operations
{
    internal sealed class AreaListEditArticleController
    {
        private readonly Combined.AreaArticleListUserControl _owner;

        public AreaListEditArticleController(Combined.AreaArticleListUserControl owner)
        {
            _owner = owner;
        }

        public void EditPageItem()
        {
            if (_owner.ListViewControl.SelectedItems.Count > 0)
            {
                // When several rows are selected, only the first one is edited.
                RuntimeBusinessLogic.Webbing.Articles.Core.WebArticle selectedArticle 
                    = (RuntimeBusinessLogic.Webbing.Articles.Core.WebArticle) _owner.ListViewControl.SelectedItems[0].Tag;

                var controller = new ArticleEditController(_owner);
                // A false result leaves the list as it was.
                if (controller.EditArticle(selectedArticle))
                {
                    _owner.Refill();
                }
            }
        }
    }
}
