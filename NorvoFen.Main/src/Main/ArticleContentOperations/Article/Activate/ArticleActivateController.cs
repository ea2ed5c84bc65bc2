/*
 * Flips the active flag of each given article and stores it, under edit-access checks on the first
 * article's page and on each article's page and the article itself. Turning an article on is
 * skipped when the shop settings do not want an online shop and the article has a shop style.
 * Turning an article off is never blocked. After the loop it routes a rebuild of the current page
 * and asks the owner to refresh its UI.
 */
using NorvoFen.Main.AppHost;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Shop.Controllers;
using NorvoFen.RuntimeBusinessLogic.Shop.ModelsHelper;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using SolsaRel.General.UIUpdating;

namespace NorvoFen.Main.Main.ArticleContentOperations.Article.Activate {
	internal sealed class ArticleActivateController {
		private readonly IUpdateUI _owner;

		public ArticleActivateController(IUpdateUI owner) {
			_owner = owner;
		}

		private static WebProject webProject {
			get {
				return MainHost.Instance.WebProject;
			}
		}

		public void ToggleArticlesActiveState(WebArticle[] articles) {
			// Null or empty input returns before any access check, rebuild or UI refresh.
			if (articles == null || articles.Length == 0) {
				return;
			}
			using (MainHost.Instance.WebProject.AccessControlCentral.Check(PageAccessOperation.EditArticle, articles[0].Page)) {
				foreach (WebArticle article in articles) {
					using (webProject.AccessControlCentral.Check(PageAccessOperation.EditArticle, article.Page))
					using (webProject.AccessControlCentral.Check(AccessOperation.Edit, article)) {
						if (!article.IsActive) {
							var shopSettingsController = new ShopSettingsController(
								MainHost.Instance.ShopContext);
							if (!shopSettingsController.WantOnlineShop) {
								var style = article.GetStyle();
								// && binds tighter than ||, so this reads: no style object but a
								// shop style name, or a style in the shop zone. Such an article
								// stays inactive and is not stored.
								if (style == null
								    && ShopStyleHelper.IsShopStyle(webProject, article.StyleName)
								    || style != null && style.Zone == StyleZone.Shop) {
									continue;
								}
							}
						}
						article.IsActive = !article.IsActive;
						article.Store();
					}
				}
			}
			UICommandRoutingEngine.Current.ExecuteCommand(
				AppCommandTypes.BuildWebsiteCurrentPage);
			_owner.PerformUpdateUI(null);
		}
	}
}
