/*
 * Pastes into the page described by the add information. It tries an image from the clipboard
 * first, then text, then copied articles, and rebuilds and refreshes only if one of them
 * succeeded.
 */
using NorvoFen.Main.CommandRouting;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.Main.Main.ArticleContentOperations.AddArticle;
using NorvoFen.Main.Main.ArticleContentOperations.PasteArticle;
using SolsaRel.General.UIUpdating;

namespace NorvoFen.Main.Main.Previewing.Operations
{
	internal sealed class PreviewPasteArticleController
	{
		readonly IUpdateUI _owner;

		public PreviewPasteArticleController(
			IUpdateUI owner)
		{
			_owner = owner;
		}

		public void PasteArticle(
			AddArticleInformation addInformation)
		{
			// The || operator stops at the first success. An image paste that is possible but
			// returns false falls through to text, and then to the article paste, which is always
			// attempted last.
			var result =

				// paste from the clipboard
				(PasteImageAsArticleController.CanPasteImageFromClipboard && new PasteImageAsArticleController(_owner).PasteImageFromClipboard(addInformation))
				||
				(PasteTextAsArticleController.CanPasteTextFromClipboard && new PasteTextAsArticleController(_owner).PasteTextFromClipboard(addInformation))
				||
				new PasteArticleController(_owner).PasteArticle(addInformation);

			// Once any of the three paste paths succeeds, the rebuild runs with empty command
			// args, and the UI is refreshed after it.
			if(result)
			{
				UICommandRoutingEngine.Current.ExecuteCommand(
					AppCommandTypes.BuildWebsiteCurrentPage, UICommandArgs.Empty);

				_owner.PerformUpdateUI(null);
			}
		}
	}
}
