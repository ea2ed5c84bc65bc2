/*
 * Deletes one content block by ID through the shared delete controller, then reacts to the
 * outcome. Unless the user cancelled, it rebuilds the current page and refreshes the UI. If the
 * outcome asks for navigation, it then moves the page tree to the reported page and item.
 */
using System;
using SolsaRel.General.UIUpdating;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.Main.ArticleContentOperations.DeleteArticle;
using NorvoFen.Main.Main.PageSection;

namespace NorvoFen.Main.Main.Previewing.Operations
{
	internal sealed class PreviewDeleteArticleController
	{
		readonly IUpdateUI _owner;

		public PreviewDeleteArticleController(
			IUpdateUI owner)
		{
			_owner = owner;
		}

		public void DeletePageItem(
			int pageItemID)
		{
			var webProject = MainHost.Instance.WebProject;
			var webArticle = webProject.ArticleManager.GetArticleByID(pageItemID);

			PreviewCutArticleController.CheckPageItemExists(
				pageItemID,
				webArticle);

			if(webArticle != null)
			{
				var controller = new DeleteArticleController(_owner);

				DeleteResultInformation deleteResult;
				var article = webArticle;
				deleteResult = controller.DeleteArticles(new[]{article});

				// Both the WasDeleted and the WantGoto outcomes rebuild and refresh before any
				// navigation happens.
				if(deleteResult.DeleteResult != DeleteResult.WasCanceled)
				{
					UICommandRoutingEngine.Current.ExecuteCommand(AppCommandTypes.BuildWebsiteCurrentPage);

					_owner.PerformUpdateUI(null);
				}

				// Each outcome must have a case here: any DeleteResult value that is not listed
				// ends in the exception.
				switch(deleteResult.DeleteResult)
				{
					case DeleteResult.WasDeleted:
						// nothing we have to do here
						break;
					case DeleteResult.WasCanceled:
						// nothing we have to do here
						break;
					case DeleteResult.WantGoto:
						// Navigates to the page and item IDs carried in the delete result.
						TreeGotoController.Goto(
							deleteResult.PageID,
							deleteResult.PageItemID,
							true, false, true);
						break;
					default:
						throw new ArgumentOutOfRangeException();
				}
			}
		}
	}
}
