/*
 * Checks that the user may edit the first article's page and every selected article, then puts
 * their IDs on the application clipboard marked as a move rather than a copy.
 */
using System.Linq;
using NorvoFen.Main.App;
using NorvoFen.Main.CommandRouting.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.Articles.Core;
using SolsaRel.General.UIUpdating;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBase.Collections;




namespace NorvoFen.Main.Main.ArticleContentOperations.CutArticle
{
	internal sealed class CutArticleController
	{
		readonly IUpdateUI owner;

		public CutArticleController(IUpdateUI owner)
		{
			this.owner = owner;
		}

		public void CutPageItems(WebArticle[] articles)
		{
			if (articles.Length > 0)
			{
				var webProject = articles[0].WebProject;

				// The using blocks are empty, so only the Check call and the disposal of its
				// result run. An exception from any check stops the method before the clipboard is
				// written.
				using (webProject.AccessControlCentral.Check(PageAccessOperation.EditPageItem, articles[0].Page))
				{
				}

				foreach (WebArticle pageItem in articles)
				{
					using (webProject.AccessControlCentral.Check(AccessOperation.Edit, pageItem))
					{
					}
				}

				// Passing false marks a cut, so a later paste moves these articles.
				ProducerClipboard.PutPageItemsOnClipboard(articles.Select(s => s.ID).ToIntCollection(), false);
				UICommandRoutingEngine.Current.NotifyStateDirty();
			}
		}
	}
}
