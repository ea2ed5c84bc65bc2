/*
 * Flips the active flag of the given articles and saves each one, then asks the command engine to
 * rebuild the current page and refreshes the owning UI.
 */
using NorvoFen.Main.AppHost;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
using SolsaRel.General.UIUpdating;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBase.Collections;




namespace NorvoFen.Main.Main.ArticleContentOperations.ActivateArticle
{
	internal sealed class ActivateArticleController
	{
		readonly IUpdateUI owner;

		public ActivateArticleController(IUpdateUI owner)
		{
			this.owner = owner;
		}




		static WebProject webProject
		{
			get
			{
				return MainHost.Instance.WebProject;
			}
		}

		/// <summary>
		/// A null or empty array does nothing, so no rebuild or refresh runs. An article that was
		/// active ends up inactive and is stored at once, and vice versa.
		/// </summary>
		public void TogglePageItemsActiveState(WebArticle[] pageItems)
		{
			if (pageItems != null && pageItems.Length > 0)
			{
				// The check on the first article's page stays open for the whole loop, and each
				// article then gets its own page and item checks.
				using (MainHost.Instance.WebProject.AccessControlCentral.Check(PageAccessOperation.EditPageItem, pageItems[0].Page))
				{
					foreach (var pageItem in pageItems)
					{
						using (webProject.AccessControlCentral.Check(PageAccessOperation.EditPageItem, pageItem.Page))
						{
							using (webProject.AccessControlCentral.Check(AccessOperation.Edit, pageItem))
							{
								pageItem.IsActive = !pageItem.IsActive;
								pageItem.Store();
							}
						}
						
					}
				}

				// Runs once after every article is stored, not once per article.
				UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteCurrentPage);

				owner.PerformUpdateUI(null);
			}
		}
		
	}
}
