/*
 * Hands a drag-and-drop reorder description to the shared reorder controller. After a successful
 * reorder it rebuilds the current page and then refreshes the owner's UI.
 */
using SolsaRel.General.UIUpdating;
using NorvoFen.Main.Main.ArticleContentOperations.MoveArticleUpDown;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.CommandRouting;

namespace NorvoFen.Main.Main.Previewing.Operations
{
	internal sealed class PreviewChangeArticleOrderController
	{
		readonly IUpdateUI _owner;

		public PreviewChangeArticleOrderController(
			IUpdateUI owner)
		{
			_owner = owner;
		}

		public bool ReorderPageItems(
			ReorderArticlesInformation reorderArticlesInformation)
		{
			var changeArticleOrderController = new ChangeArticleOrderController(_owner);

			var result = changeArticleOrderController.ReorderArticles(
				reorderArticlesInformation);

			// A false result skips both the page rebuild and the UI refresh, and the caller gets
			// false.
			if(result)
			{
				var commandArgs = new UICommandArgs();
				// The page is rebuilt before the UI refresh, so the refreshed screen shows the new
				// order.
				UICommandRoutingEngine.Current.ExecuteCommand(
					AppCommandTypes.BuildWebsiteCurrentPage, commandArgs);

				_owner.PerformUpdateUI(null);

				return true;
			}
			return false;
		}
	}
}
