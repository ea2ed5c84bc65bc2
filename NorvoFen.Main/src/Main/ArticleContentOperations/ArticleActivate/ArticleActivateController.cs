/*
 * Flips the active flag of a selection of articles, saving each one only inside edit-permission
 * checks for its page and for the article itself. Afterwards it rebuilds the current page through
 * command routing and asks the owner to refresh its UI.
 */
namespace NorvoFen.Main.Main.ArticleContentOperations.ArticleActivate
{
  using SolsaRel.General.UIUpdating;

  using NorvoFen.RuntimeBusinessLogic.Webbing.Articles.Core;
  using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
  using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
  using NorvoFen.Main.AppHost;
  using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
  using NorvoFen.Main.CommandRouting.Core;

  using NorvoFen.Main.CommandRouting;internal sealed class ArticleActivateController
    {
        /// <summary>
        /// Receives the UI refresh request once every article has been toggled and saved.
        /// </summary>
        private readonly IUpdateUI _owner;
        public ArticleActivateController(IUpdateUI owner)
        {
            _owner = owner;
        }

        private static WebProject webProject
        {
            get { return MainHost.Instance.WebProject; }
        }

        public void ToggleArticlesActiveState(WebArticle[] articles)
        {
            // An empty or null selection returns before any permission check, rebuild or UI
            // refresh.
            if (articles == null || articles.Length == 0)
            {
                return;
            }

            // The page of the first article is checked for edit rights before the loop, and that
            // check stays open across every per-article check nested inside it.
            using (MainHost.Instance.WebProject.AccessControlCentral.Check(PageAccessOperation.EditArticle, articles[0].Page))
            {
                foreach (var article in articles)
                {
                    using (webProject.AccessControlCentral.Check(PageAccessOperation.EditArticle, article.Page))
                    using (webProject.AccessControlCentral.Check(AccessOperation.Edit, article))
                    {
                        // Each article is inverted on its own, so a mixed selection stays mixed.
                        // Two active articles and one inactive one become two inactive and one
                        // active.
                        article.IsActive = !article.IsActive;
                        article.Store();
                    }
                }
            }

          // The page rebuild and the UI refresh run once after the whole loop, not once per
          // article.
          UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteCurrentPage);
          _owner.PerformUpdateUI(null);
        }
    }
}
