/*
 * Edits one article picked in the preview, optionally aimed at a form field. On success it
 * rebuilds the current page and refreshes the owner.
 */
using NorvoFen.Main.AppHost;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.Main.ArticleContentOperations.Article.Edit;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using SolsaRel.General.UIUpdating;

namespace NorvoFen.Main.Main.Previewing.Operations.Article
{
    internal sealed class PreviewArticleEditController
    {
        private readonly IUpdateUI _owner;


        public PreviewArticleEditController(IUpdateUI owner)
        {
            _owner = owner;
        }


        /// <summary>
        /// formFieldID defaults to 0 and goes unchanged to ArticleEditController.
        /// </summary>
        public void EditArticle(int articleID, long formFieldID = 0)
        {
            WebProject webProject = MainHost.Instance.WebProject;
            WebArticle article = webProject.ArticleManager.GetArticleByID(articleID);

            PreviewArticleCutController.CheckArticleExists(articleID, article);

            if (new ArticleEditController(_owner).EditArticle(article, formFieldID))
            {
                // Unlike the other preview operations here, this rebuild command receives the
                // edited article under the "article" key.
                UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteCurrentPage,
                    new UICommandArgs().SetValue("article", article));

                _owner.PerformUpdateUI();
            }
        }
    }
}
