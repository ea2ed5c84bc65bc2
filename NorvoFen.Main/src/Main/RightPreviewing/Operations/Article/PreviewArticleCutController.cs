using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.App;
using NorvoFen.Main.Main.ContentOperations.Article.Cut;
using NorvoFen.Main.Properties;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;

namespace NorvoFen.Main.Main.RightPreviewing.Operations.Article
{
    /// <summary>
    /// This class combines all code for cutting a article from the preview editor
    /// and is used by "PreviewApplicationManager" to implement the delegates for
    /// communication.
    /// </summary>
    internal sealed class PreviewArticleCutController
    {
        readonly IUpdateUI _owner;

        public PreviewArticleCutController(IUpdateUI owner)
        {
            _owner = owner;
        }

        public void CutArticle(int articleID)
        {
            // Look up article
            var project = MainHost.Instance.Project;
            WebArticle article = project.ArticleManager.GetArticleByID(articleID);

            // check article existence
            CheckArticleExists(articleID, article);

            // cut article
            var cutController = new ArticleCutController(_owner);
            cutController.CutArticles(new[] { article });
        }

        /// <summary>
        /// Shared by the article handlers. It throws ZpMainException with the ID when the article
        /// is null or reports itself empty.
        /// </summary>
        internal static void CheckArticleExists(int articleID, WebArticle article)
        {
            if (EmptyHelper.IsNullOrEmpty(article))
            {
                throw new ZpMainException(string.Format(Resources.ArticleNotFound, articleID));
            }
        }
    }
}
