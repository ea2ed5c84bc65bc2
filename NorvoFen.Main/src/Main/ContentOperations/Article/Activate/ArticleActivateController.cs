/*
 * Toggles the active state of a selection of articles, then refreshes symlinks and the current
 * page build. ToggleArticlesActiveState holds an edit check on the first article's page for the
 * whole run. Inside it, it checks each article's page and the article itself, then flips and
 * stores IsActive. It skips activating shop-styled articles when no online shop is wanted. Symlink
 * refresh for the whole selection is queued as one background job, after which the current page
 * build command runs and the owner's UI is updated.
 */
namespace NorvoFen.Main.Main.ContentOperations.Article.Activate
{
    using System.Linq;
    using RuntimeBusinessLogic.Webbing.AccessControl;
    using RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
    using RuntimeBusinessLogic.Webbing.PageContent.Symlinks;
    using RuntimeBusinessLogic.Webbing.Projects;
    using NorvoFen.ExtendedControls.Core.General.UIUpdating;
    using NorvoFen.Main.AppHost;
    using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
    using NorvoFen.Main.CommandRouting.Core;
    using NorvoFen.RuntimeBase.ThreadPooling;
    using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
    using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
    using NorvoFen.RuntimeBusinessLogic.Webbing.Misc;
    using NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary;
    using NorvoFen.RuntimeBusinessLogic.Shop.ModelsHelper;

    internal sealed class ArticleActivateController
    {
        /// <summary>
        /// Read on each access, so it follows whichever project the main host currently holds.
        /// </summary>
        private static WebProject webProject => MainHost.Instance.Project;
        private readonly IUpdateUI _owner;
        public ArticleActivateController(IUpdateUI owner)
        {
            _owner = owner;
        }

        public void ToggleArticlesActiveState(WebArticle[] articles)
        {
            // A null or empty selection returns before any check, command or UI update.
            if (articles == null || articles.Length == 0)
            {
                return;
            }

            // This scope spans the whole loop and the queuing of the symlink job; the per-article
            // checks below nest inside it.
            using (AppHost.MainHost.Instance.Project.AccessControlCentral.Check(
                       PageAccessOperation.EditArticle,
                       articles.First().Page))
            {

                foreach (WebArticle article in articles)
                {
                    using (webProject.AccessControlCentral.Check(
                               PageAccessOperation.EditArticle,
                               article.Page))
                    {
                        using (webProject.AccessControlCentral.Check(
                                   AccessOperation.Edit, article))
                        {
                            // Only turning an article on is restricted; an active article is
                            // always switched off. The shop settings are read afresh for each
                            // inactive article.
                            if (!article.IsActive)
                            {
                                var onlineShopController =
                                    new ShopSettingsController(
                                        MainHost.Instance.ShopContext);
                                if (onlineShopController.WantOnlineShop
                                    == false)
                                {
                                    // Artikel die nicht mit einem gültigem Shop-System
                                    // aktiviert werden dürfen müssen als 'incative
                                    // handling' deklariert sein.

                                    var articleStyle =
                                        article.GetStyle();
                                    // Skipped articles keep their state and are not stored. A null
                                    // style whose name is a shop style is skipped, as is any style
                                    // in the InactiveHandling zone; all other articles fall
                                    // through to the toggle.
                                    if (articleStyle == null
                                        && ShopStyleHelper.IsShopStyle(
                                            webProject, article.StyleName))
                                    {
                                        continue;
                                    }
                                    else if (articleStyle?.Zone == RuntimeBusinessLogic.
                                                 Layouts.Styles.
                                                 Articles.StyleZone.InactiveHandling)
                                    {
                                        continue;
                                    }
                                }
                            }

                            article.IsActive = !article.IsActive;
                            article.Store();
                        }
                    }
                }

                // Symlinks ensurenen
                StoreInformation possibleSymlinkStoreInformation =
                    StoreInformation.All.Clone();

                // The ensurer and the cloned store information are created once and shared by
                // every article in the background job.
                EntitySymlinkUpToDateEnsurer ensurer =
                    new EntitySymlinkUpToDateEnsurer(webProject);

                // Symlinks are refreshed for every block of the selection, one block after the
                // other in one background job, so that blocks of one container do not refresh its
                // links at the same time.
                ThreadPoolManager.Instance.QueueWorkItem(@"Bringing symlinks up to date.", _ =>
                {
                    foreach (WebArticle article in articles)
                    {
                        ensurer.EnsurePossibleSymlinksUpToDate(possibleSymlinkStoreInformation,
                            article, ThreadPoolUsage.Default, true);
                    }
                });
            }

            // Runs after the access scope has closed, and also when every article was skipped.
            UICommandRoutingEngine.Current.ExecuteCommand(
                CommandRouting.AppCommandTypes.BuildWebsiteCurrentPage);

            _owner.PerformUpdateUI(null);
        }
    }
}
