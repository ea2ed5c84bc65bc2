/*
 * Deletes one article picked in the preview by ID. It looks the article up in the web project,
 * runs the shared existence check and hands the article to ArticleDeleteController. Unless the
 * delete was canceled, the current page is rebuilt and the owner refreshed before any navigation.
 */
using System;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main.ArticleContentOperations.Article.Delete;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using SolsaRel.General.UIUpdating;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.Main.PageSection;

namespace NorvoFen.Main.Main.Previewing.Operations.Article
{
    internal sealed class PreviewArticleDeleteController
    {
        private readonly IUpdateUI _owner;


        public PreviewArticleDeleteController(IUpdateUI owner)
        {
            _owner = owner;
        }


        public void DeleteArticle(int articleID)
        {
            var article = MainHost.Instance.WebProject.ArticleManager.GetArticleByID(articleID);

            // The shared check from PreviewArticleCutController runs before the null test below.
            PreviewArticleCutController.CheckArticleExists(articleID, article);

            if (article != null)
            {
                // The delete controller takes an array, so the single article is wrapped in one.
                // The returned information carries the result together with the page and article
                // IDs that WantGoto uses.
                var information = new ArticleDeleteController(_owner).DeleteArticles(new[] {article});

                if (information.DeleteResult != ArticleDeleteResult.WasCanceled)
                {
                    UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteCurrentPage);

                    _owner.PerformUpdateUI();
                }

                // WantNothing and WasCanceled end here. WantGoto moves the tree to the reported
                // page and article, and any other result value throws.
                switch (information.DeleteResult)
                {
                    case ArticleDeleteResult.WantNothing:
                    case ArticleDeleteResult.WasCanceled:
                        break;
                    case ArticleDeleteResult.WantGoto:
                        TreeGotoController.Goto(information.PageID, information.ArticleID);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }
    }
}
