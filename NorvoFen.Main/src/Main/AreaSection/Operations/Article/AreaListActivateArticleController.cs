/*
 * Toggles the active state of the articles selected in an area article list, then reloads that
 * list so it shows the new state. Each call builds a fresh ArticleActivateController around the
 * owning list control.
 */
using NorvoFen.Main.Main.ArticleContentOperations.Article.Activate;
using NorvoFen.Main.Main.AreaSection.Combined;
using SolsaRel.Skinning.GlobalExtension;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using SolsaRel.Skinning.CustomTreeList.Extended;
using DevExpress.XtraTreeList.Nodes;

namespace NorvoFen.Main.Main.AreaSection.Operations.Article
{
	internal sealed class AreaListActivateArticleController
	{
		private readonly AreaArticleListUserControl _owner;

		public AreaListActivateArticleController(AreaArticleListUserControl owner)
		{
			_owner=owner;
		}

		public void ToggleArticlesActiveState()
		{
			var activateController=new ArticleActivateController(_owner);

			// The articles come from the list's current selection, resolved with
			// TypedSelectionMode.UnwindAll.
			activateController.ToggleArticlesActiveState(_owner.ListViewControl.SelectedItems.TypedSelection(TypedSelectionMode.UnwindAll).Articles);
			// The reload runs after the toggle has finished, so the list shows the changed state.
			_owner.Refill();
		}
	}
}
