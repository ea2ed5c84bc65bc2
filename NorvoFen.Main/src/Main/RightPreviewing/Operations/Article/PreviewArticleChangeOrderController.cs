using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.Main.ContentOperations.Article.Cut;
using NorvoFen.Main.Main.ContentOperations.Article.MoveUpDown;
using NorvoFen.Main.Main.RightPreviewing.Operations.Container;

namespace NorvoFen.Main.Main.RightPreviewing.Operations.Article
{
    /// <summary>
    /// This class combines all code for changing the order of an article from the preview editor
    /// and is used by "PreviewApplicationManager" to implement the delegates for
    /// communication.
    /// </summary>
    internal sealed class PreviewArticleChangeOrderController
    {
        readonly IUpdateUI _owner;

        public PreviewArticleChangeOrderController(IUpdateUI owner)
        {
            _owner = owner;
        }

        /// <summary>
        /// Returns whether the reorder took effect. Only then is the whole current page rebuilt,
        /// because moved articles are not patched into the preview.
        /// </summary>
        public bool ReorderArticles(ArticlesReorderInformation reorderArticlesInformation)
        {
            var reorderController = new ArticleChangeOrderController(_owner);
            var reorderResult = reorderController.ReorderArticles(reorderArticlesInformation) == true;
            if (reorderResult == true)
            {
                // Complete rebuild forced ...
                var cmdArgs = new UICommandArgs();
                UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteCurrentPage, cmdArgs);
                _owner.PerformUpdateUI(null);

                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
