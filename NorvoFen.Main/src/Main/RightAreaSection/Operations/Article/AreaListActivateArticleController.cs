/*
 * Toggles the active state of the articles currently selected in an area article list, then
 * rebuilds the list. It keeps only its owning list control and hands the selection, unwound with
 * UnwindAll, to the shared article activation controller.
 */
#region

using NorvoFen.Main.Main.ContentOperations.Article.Activate;
using NorvoFen.Main.Main.RightAreaSection.Combined;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;

#endregion

namespace NorvoFen.Main.Main.RightAreaSection.Operations.Article
{
    internal sealed class AreaListActivateArticleController
    {
        #region Fields

        private readonly AreaArticleListUserControl _owner;

        #endregion

        #region Constructors

        public AreaListActivateArticleController(AreaArticleListUserControl owner) { _owner = owner; }

        #endregion

        #region Methods

        public void ToggleArticlesActiveState()
        {
            new ArticleActivateController(_owner).
                ToggleArticlesActiveState(_owner.ListViewControl.SelectedItems.TypedSelection(TypedSelectionMode.UnwindAll)
                                                .Articles);
            // The list is refilled with no node callback after the toggle, so the rows show the
            // new states.
            _owner.Refill(null, true);
        }

        #endregion
    }
}
