/*
 * Opens the page-values editor for a page found either by page ID or as the page that owns a given
 * article. When PageEditController reports a change, the current page is rebuilt and the owner's
 * UI refreshed; otherwise nothing more happens.
 */
using NorvoFen.Main.AppHost;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.Main.ArticleContentOperations.Page.Edit;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using SolsaRel.General.UIUpdating;

namespace NorvoFen.Main.Main.Previewing.Operations.Page
{
    internal sealed class PreviewPageEditController
    {
        private readonly IUpdateUI _owner;


        public PreviewPageEditController(IUpdateUI owner)
        {
            _owner = owner;
        }


        public void EditPageValuesForArticle(int articleID)
        {
            WebProject webProject = MainHost.Instance.WebProject;
            var article = webProject.ArticleManager.GetArticleByID(articleID);
            // The article's own page is edited, not the page selected in the tree.
            var page = article.Page;

            if (new PageEditController(_owner).EditPageValues(page))
            {
                UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteCurrentPage,
                    UICommandArgs.Empty);

                _owner.PerformUpdateUI();
            }
        }


        public void EditPageValuesForPage(int pageID)
        {
            WebProject webProject = MainHost.Instance.WebProject;
            WebPage page = webProject.PageManager.GetPageByID(pageID);

            // Same flow as the article variant, with the page taken straight from PageManager by
            // its ID.
            if (new PageEditController(_owner).EditPageValues(page))
            {
                UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteCurrentPage,
                    UICommandArgs.Empty);

                _owner.PerformUpdateUI();
            }
        }
    }
}
