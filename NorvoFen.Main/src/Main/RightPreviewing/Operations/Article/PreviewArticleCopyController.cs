using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.App;
using NorvoFen.Main.Main.ContentOperations.Article.Copy;
using NorvoFen.Main.Main.ContentOperations.Article.Cut;
using NorvoFen.Main.Main.RightPreviewing.Operations.Container;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;

namespace NorvoFen.Main.Main.RightPreviewing.Operations.Article
{
    /// <summary>
    /// This class combines all code for copying a article from the preview editor
    /// and is used by "PreviewApplicationManager" to implement the delegates for
    /// communication.
    /// </summary>
    internal sealed class PreviewArticleCopyController
    {
        readonly IUpdateUI _owner;

        public PreviewArticleCopyController(IUpdateUI owner)
        {
            _owner = owner;
        }

        /// <summary>
        /// The existence check throws for an unknown ID, so the copy never receives null.
        /// </summary>
        public void CopyArticle(int articleID)
        {
            // Look up article
            var project = MainHost.Instance.Project;
            WebArticle article = project.ArticleManager.GetArticleByID(articleID);

            // check article existence
            PreviewArticleCutController.CheckArticleExists(articleID, article);

            // copy article
            var copyController = new ArticleCopyController(_owner);
            copyController.CopyArticles(new[] { article });
        }
    }
}
