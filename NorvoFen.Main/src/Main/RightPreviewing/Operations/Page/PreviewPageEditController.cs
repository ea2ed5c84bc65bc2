/*
 * Opens the page-values editor from the preview, either for the page that holds a given article or
 * for a page looked up by ID, and after a confirmed edit issues the BuildWebsiteCurrentPage
 * command and then calls PerformUpdateUI on the owner. Both public entry points resolve a WebPage
 * from the current project and pass it to one private overload, which does the editing and the
 * follow-up.
 */
using JetBrains.Annotations;

using NorvoFen.ExtendedControls.Core.General.UIUpdating;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Main.Main.RightPreviewing.Operations.Page
{
    internal sealed class PreviewPageEditController
    {
        [NotNull]
        private readonly IUpdateUI _owner;

        /// <summary />
        /// <param name="owner"></param>
        public PreviewPageEditController([NotNull] IUpdateUI owner)
        {
            _owner = owner;
        }

        /// <summary />
        /// <param name="articleID"></param>
        public void EditPageValuesForArticle(int articleID)
        {
            WebProject project = AppHost.MainHost.Instance.Project;
            WebArticle article = project.ArticleManager.GetArticleByID(articleID);

            // The edit targets the page that owns the article, so two articles on the same page
            // open the same page editor.
            WebPage page = article.Page;
            EditPageValuesForPage(page);
        }

        /// <summary />
        /// <param name="pageID"></param>
        public void EditPageValuesForPage(int pageID)
        {
            WebProject project = AppHost.MainHost.Instance.Project;
            WebPage page = project.PageManager.GetPageByID(pageID);
            EditPageValuesForPage(page);
        }

        private void EditPageValuesForPage(WebPage page)
        {
            // A new PageEditController is created on every call; the build command and the UI
            // refresh run only when EditPageValues returns true, so a false result leaves both
            // untouched.
            if (new Main.ContentOperations.Page.Edit.PageEditController(_owner).EditPageValues(page))
            {
                CommandRouting.Core.UICommandRoutingEngine.Current.ExecuteCommand(CommandRouting.AppCommandTypes.BuildWebsiteCurrentPage, CommandRouting.Core.UICommandArgs.Empty);
                _owner.PerformUpdateUI(null);
            }
        }
    }
}
