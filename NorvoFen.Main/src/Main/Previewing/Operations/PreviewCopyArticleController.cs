/*
 * Looks up a content block by ID, checks that it exists, and passes it as a one-item batch to the
 * shared copy controller.
 */
using SolsaRel.General.UIUpdating;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main.ArticleContentOperations.CopyArticle;

namespace NorvoFen.Main.Main.Previewing.Operations
{
	internal sealed class PreviewCopyArticleController
	{
		readonly IUpdateUI _owner;

		public PreviewCopyArticleController(
			IUpdateUI owner)
		{
			_owner = owner;
		}

		public void CopyArticle(
			int pageItemID)
		{
			var webProject = MainHost.Instance.WebProject;
			var webArticle = webProject.ArticleManager.GetArticleByID(pageItemID);

			PreviewCutArticleController.CheckPageItemExists(
				pageItemID,
				webArticle);

			var controller = new CopyArticleController(_owner);

			var article = webArticle;
			// No page rebuild or UI refresh follows here, unlike the add, edit and delete paths.
			controller.CopyArticles(new[] {article});
		}
	}
}
