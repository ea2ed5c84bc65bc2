using System.Linq;
using System.Windows.Forms;
using NorvoFen.Main.Project.Deletion;
using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
using NorvoFen.RuntimeBusinessLogic.Webbing.AccessControl;
using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns;
using NorvoFen.RuntimeBusinessLogic.Webbing.Recycler.Controllers.Serializing;
using SolsaRel.General.UIUpdating;

namespace NorvoFen.Main.Main.ArticleContentOperations.Article.Delete
{
	public sealed class ArticleDeleteInformation
	{
		public int AdditionalCount { get; set; }
		public bool AllowGoto { get; set; }

		/// <summary>
		///     Bestätigungstext beim Löschen, wenn nur ein Artikel zum Löschen ausgewählt wurde.
		///     Bekannte Werte: "ArticleTitle", "ArticleText". Wenn der Wert nicht gesetzt ist, wird der Defaulttext genommen.
		/// </summary>
		public string AlternateConfirmMessageSingle { get; set; }

		/// <summary>
		///     Bestätigungstext beim Löschen, wenn mehr als ein Artikel zum Löschen ausgewählt wurde.
		///     Wenn der Wert nicht gesetzt ist, wird der Defaulttext genommen.
		/// </summary>
		public string AlternateConfirmMessageMultiple { get; set; }

		/// <summary>
		///     Label des Button Löschen, wenn nur ein Artikel zum Löschen ausgewählt wurde.
		///     Bekannte Werte: "ArticleTitle", "ArticleText". Wenn der Wert nicht gesetzt ist, wird der Defaulttext genommen.
		/// </summary>
		public string AlternateDeleteButtonCaptionSingle { get; set; }

		/// <summary>
		///     Label des Button Löschen, wenn mehr als ein Artikel zum Löschen ausgewählt wurde.
		///     Wenn der Wert nicht gesetzt ist, wird der Defaulttext genommen.
		/// </summary>
		public string AlternateDeleteButtonCaptionMultiple { get; set; }
	}

	internal sealed class ArticleDeleteResultInformation
	{
		public ArticleDeleteResult DeleteResult { get; set; }
		public int PageID { get; set; }
		public int ArticleID { get; set; }
	}

	internal sealed class ArticleDeleteController
	{
		private readonly IUpdateUI _owner;

		public ArticleDeleteController(IUpdateUI owner)
		{
			_owner = owner;
		}

		public ArticleDeleteResultInformation DeleteArticles(WebArticle[] articles, ArticleDeleteInformation info = null)
		{
			if (articles.Length == 0)
			{
				return new ArticleDeleteResultInformation {DeleteResult = ArticleDeleteResult.WasCanceled};
			}

			using (var frm = new DeleteUsedElementForm())
			{
				frm.Initialize(info);
				frm.SetCount(info?.AdditionalCount ?? 0);
				frm.SetElement(articles.ToList());
				var result = frm.ShowDialog((IWin32Window) _owner);

				if (result == DialogResult.OK)
				{
					foreach (var webArticle in articles)
					{
						using (webArticle.WebProject.AccessControlCentral.Check(AccessOperation.Delete, webArticle))
						{
							var oldColumn = webArticle.ParagraphColumn;
							var oldParagraph = webArticle.Paragraph;
							var oldContainer = webArticle.Container;
							var fadr = ArticleDeletionController.CalcResultOnFutureDeletion(webArticle);

							// wir benachrichtigen das Recyclersystem, dass etwas gelöscht wird:
							switch (fadr.What)
							{
								case ArticleDeletionEffect.ArticleDeleted:
									new RecyclerItemDeletionNotifier(webArticle.WebProject).NotifyAboutToDelete(webArticle, willItemStay: true);
									break;
								case ArticleDeletionEffect.ParagraphArticleDeleted:
									new RecyclerItemDeletionNotifier(webArticle.WebProject).NotifyAboutToDelete(oldParagraph, true);
									new RecyclerItemDeletionNotifier(webArticle.WebProject).NotifyAboutToDelete(webArticle, false);
									break;
								case ArticleDeletionEffect.ParagraphColumnArticleDeleted:
									new RecyclerItemDeletionNotifier(webArticle.WebProject).NotifyAboutToDelete(oldColumn, true);
									new RecyclerItemDeletionNotifier(webArticle.WebProject).NotifyAboutToDelete(webArticle, false);
									break;
								case ArticleDeletionEffect.ContainerArticleDeleted:
									new RecyclerItemDeletionNotifier(webArticle.WebProject).NotifyAboutToDelete(oldContainer, true);
									new RecyclerItemDeletionNotifier(webArticle.WebProject).NotifyAboutToDelete(webArticle, false);
									break;
								default:
									throw new System.ArgumentOutOfRangeException(nameof(fadr.What), fadr.What, string.Empty);
							}

							webArticle.Delete();

							ParagraphColumnDeletionController.CheckDeleteEmptyColumn(oldColumn);
						}
					}

					return new ArticleDeleteResultInformation {DeleteResult = ArticleDeleteResult.WasDeleted};
				}
				else if (result == DialogResult.Retry)
				{
					return new ArticleDeleteResultInformation {DeleteResult = ArticleDeleteResult.WantGoto, PageID = frm.PageID, ArticleID = frm.ArticleID};
				}

				return new ArticleDeleteResultInformation {DeleteResult = ArticleDeleteResult.WasCanceled};
			}
		}
	}
}
