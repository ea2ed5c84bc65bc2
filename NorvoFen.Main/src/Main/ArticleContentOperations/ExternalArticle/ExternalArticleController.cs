/*
 * Starts external editing for a batch of content blocks under access-control checks. Every block
 * is checked against the first block's project and page. The page-level edit check stays open
 * around the whole loop, and each block gets its own edit check around its own StartEditingItem
 * call.
 */
using SolsaRel.General.UIUpdating;
using NorvoFen.Main.AppHost;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.Articles.Core;

namespace NorvoFen.Main.Main.ArticleContentOperations.ExternalArticle
{
	/// <summary>
	/// This class controls the UI-actions when an external article is added
	/// </summary>
	internal sealed class ExternalArticleController
	{
		readonly IUpdateUI _owner;


		/// <summary>
		/// Creates an instance of this class.
		/// </summary>
		/// <param name="owner">The owner that wants to receive the PerformUpdateUI events.</param>
		public ExternalArticleController(IUpdateUI owner)
		{
			_owner = owner;
		}

		/// <summary>
		/// A null or empty array does nothing.
		/// </summary>
		public void EditPageItems(
			WebArticle[] articles)
		{
			if(articles != null &&
				articles.Length > 0)
			{
				// The project and page of the first article are used for every article in the
				// batch.
				var webProject = articles[0].WebProject;
				using(webProject.AccessControlCentral.Check(
					PageAccessOperation.EditPageItem, articles[0].Page))
				{
					foreach(var article in articles)
					{
						// Each Check result is disposed by its using block, so the per-article
						// check stays open only while that article's external editing starts.
						using(webProject.AccessControlCentral.Check(
							AccessOperation.Edit, article))
						{
							MainHost.Instance.ExternEditManager.StartEditingItem(article);
						}
					}
				}
			}
		}
	}
}
