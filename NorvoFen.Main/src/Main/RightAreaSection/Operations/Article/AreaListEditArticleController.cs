/*
 * Edits one article through the shared article edit controller and refills the area list only when
 * the edit returns true.
 */
#region

using NorvoFen.Main.Main.ContentOperations.Article.Edit;
using NorvoFen.Main.Main.RightAreaSection.Combined;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;

#endregion

namespace NorvoFen.Main.Main.RightAreaSection.Operations.Article
{
    internal sealed class AreaListEditArticleController
    {
        #region Fields

        private readonly AreaArticleListUserControl _owner;

        #endregion

        #region Constructors

        public AreaListEditArticleController(AreaArticleListUserControl owner) { _owner = owner; }

        #endregion

        #region Methods

        public void EditArticle(WebArticle article)
        {
            // The edit runs only while at least one list item is selected, but the article to edit
            // comes from the parameter, not from the selection.
            if (_owner.ListViewControl.SelectedItemCount > 0)
            {
                if (new ArticleEditController(_owner).EditArticle(article, 0))
                {
                    _owner.Refill(null, true);
                }
            }
        }

        #endregion
    }
}
