/*
 * Opens the editor for one content block by ID. If the editor reports a change, it rebuilds the
 * current page with that article attached and refreshes the UI.
 */
using SolsaRel.General.UIUpdating;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.Main.ArticleContentOperations.EditArticle;

namespace NorvoFen.Main.Main.Previewing.Operations
{
	internal sealed class PreviewEditArticleController
	{
		readonly IUpdateUI _owner;

		public PreviewEditArticleController(
			IUpdateUI owner)
		{
			_owner = owner;
		}

		public void EditArticle(
			int articleID)
		{
			var webProject = MainHost.Instance.WebProject;
			var webArticle = webProject.ArticleManager.GetArticleByID(articleID);

			PreviewCutArticleController.CheckPageItemExists(
				articleID,
				webArticle);

			var controller = new EditArticleController(_owner);

			var result = controller.EditPageItem(webArticle);

			// The page is rebuilt and the UI refreshed only when the edit controller reports true.
			// The edited article is passed to the rebuild command under the key "article".
			if(result)
			{
				var commandArgs = new UICommandArgs().SetValue(
					"article", webArticle);

				UICommandRoutingEngine.Current.ExecuteCommand(
					AppCommandTypes.BuildWebsiteCurrentPage, commandArgs);

				_owner.PerformUpdateUI(null);
			}
		}
	}
}
