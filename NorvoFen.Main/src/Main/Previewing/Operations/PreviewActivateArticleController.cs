/*
 * Looks up the content block with the given ID in the current web project and hands it to the
 * shared activate controller, which flips its active state.
 */
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main.ArticleContentOperations.ActivateArticle;
using SolsaRel.General.UIUpdating;

namespace NorvoFen.Main.Main.Previewing.Operations
{
	internal sealed class PreviewActivateArticleController
	{
		readonly IUpdateUI _owner;

		public PreviewActivateArticleController(
			IUpdateUI owner)
		{
			_owner = owner;
		}

		public void TogglePageItemActiveState(
			int pageItemID)
		{
			var webProject = MainHost.Instance.WebProject;
			var webArticle = webProject.ArticleManager.GetArticleByID(pageItemID);

			// Throws when the lookup found nothing, so the toggle below only runs for an existing
			// article.
			PreviewCutArticleController.CheckPageItemExists(
				pageItemID,
				webArticle);

			if(webArticle != null)
			{
				var controller = new ActivateArticleController(_owner);

				var article = webArticle;
				// The single article is wrapped in a one-element array because the shared
				// controller works on batches.
				controller.TogglePageItemsActiveState(new[] {article});
			}
		}
	}
}
