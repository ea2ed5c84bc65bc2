using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.App;
using NorvoFen.Main.Main.ContentOperations.Article.Activate;
using NorvoFen.Main.Main.ContentOperations.Article.Cut;
using NorvoFen.Main.Main.RightPreviewing.Operations.Container;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;

namespace NorvoFen.Main.Main.RightPreviewing.Operations.Article
{
    /// <summary>
    /// This class combines all code for toggling the active state of a article from the preview editor
    /// and is used by "PreviewApplicationManager" to implement the delegates for
    /// communication.
    /// </summary>
    internal sealed class PreviewArticleActivateController
    {
        readonly IUpdateUI _owner;

        public PreviewArticleActivateController(IUpdateUI owner)
        {
            _owner = owner;
        }

        /// <summary>
        /// Errors out for an unknown article before any toggle happens.
        /// </summary>
        public void ToggleArticleActiveState(int articleID)
        {
            // Look up article
            var project = MainHost.Instance.Project;
            WebArticle article = project.ArticleManager.GetArticleByID(articleID);

            // check article existence
            PreviewArticleCutController.CheckArticleExists(articleID, article);

            // toggle article active state
            if (article != null)
            {
                var activeStateController = new ArticleActivateController(_owner);
                // Uses the bulk toggle with a single article, so each call flips that article's
                // active state once.
                activeStateController.ToggleArticlesActiveState(new[] { article });
            }
        }
    }
}
