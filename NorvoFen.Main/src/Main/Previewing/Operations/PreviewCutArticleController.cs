/*
 * Looks up a content block by ID and passes it as a one-item batch to the shared cut controller.
 * It also holds the existence check that every preview controller calls before it acts on a
 * looked-up block.
 */
using System;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBusinessLogic.Webbing.Articles.Core;
using SolsaRel.General.UIUpdating;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main.ArticleContentOperations.CutArticle;

namespace NorvoFen.Main.Main.Previewing.Operations
{
	internal sealed class PreviewCutArticleController
	{
		readonly IUpdateUI _owner;

		public PreviewCutArticleController(
			IUpdateUI owner)
		{
			_owner = owner;
		}

		public void CutPageItem(
			int pageItemID)
		{
			var webProject = MainHost.Instance.WebProject;
			var webArticle = webProject.ArticleManager.GetArticleByID(pageItemID);

			CheckPageItemExists(
				pageItemID,
				webArticle);

			var controller = new CutArticleController(_owner);

			var article = webArticle;
			controller.CutPageItems(new[] {article});
		}

		/// <summary>
		/// Shared guard used by the activate, copy, cut, delete and edit preview controllers.
		/// </summary>
		internal static void CheckPageItemExists(
			int pageItemID,
			WebArticle pageItem)
		{
			// The requested ID is the format argument of the resource message, so the error names
			// the block that was not found.
			if(EmptyHelper.IsNullOrEmpty(pageItem))
				throw new Exception(string.Format(
					Properties.Resources.PreviewInlineEditingUserControl_checkPageItemExists,
					pageItemID));
		}
	}
}
