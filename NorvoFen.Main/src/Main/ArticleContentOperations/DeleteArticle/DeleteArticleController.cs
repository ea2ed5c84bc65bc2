/*
 * Asks the user in a dialog to confirm deleting articles. The dialog's answer becomes a
 * DeleteResultInformation: deleted, canceled, or a request to jump to a page item that the dialog
 * names.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using NorvoFen.Main.Project.Deletion;
using NorvoFen.RuntimeBusinessLogic.Webbing.Articles.Core;
using SolsaRel.General.UIUpdating;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;




namespace NorvoFen.Main.Main.ArticleContentOperations.DeleteArticle
{
	internal sealed class DeleteArticleController
	{
		readonly IUpdateUI owner;

		public DeleteArticleController(IUpdateUI owner)
		{
			this.owner = owner;
		}

		public DeleteResultInformation DeleteArticles(WebArticle[] articles)
		{
			// An empty array returns WasCanceled without showing the dialog.
			if (articles.Length > 0)
			{
				using (var deleteDialog = new DeleteUsedElementForm())
				{
					deleteDialog.SetElement(new List<WebArticle>(articles));
					// The owner must also be an IWin32Window, or this cast throws.
					var ret = deleteDialog.ShowDialog((IWin32Window)owner);

					if (ret == DialogResult.OK)
					{
						foreach (WebArticle article in articles)
						{
							// Each deletion runs under its own delete check on that article's
							// project.
							using (article.WebProject.AccessControlCentral.Check(AccessOperation.Delete, article))
							{
								article.Delete();
							}
						}

						return new DeleteResultInformation{ DeleteResult = DeleteResult.WasDeleted };
					}
					else if (ret == DialogResult.Retry)
					{
						// Retry carries the page and page item IDs chosen in the dialog, for the
						// caller to navigate to.
						return new DeleteResultInformation{ DeleteResult = DeleteResult.WantGoto, PageID = deleteDialog.PageID, PageItemID = deleteDialog.PageItemID };
					}
					else
					{
						return new DeleteResultInformation{ DeleteResult = DeleteResult.WasCanceled };
					}
				}
			}
			else
			{
				return new DeleteResultInformation{ DeleteResult = DeleteResult.WasCanceled };
			}
		}
	}
}
