namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core
{
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns.Core;

	/// <summary>What deleting an article takes with it (the column, paragraph and container it leaves empty).</summary>
	public enum ArticleDeletionEffect
	{
		DeleteArticle,
		DeleteParagraphColumn,
		DeleteParagraph,
		DeleteContainer
	}

	public sealed class ArticleDeletionResult
	{
		public ArticleDeletionEffect What { get; set; }
	}

	public static class ArticleDeletionController
	{
		/// <summary>
		/// The biggest element that goes with the article, as <see cref="ParagraphColumnDeletionController.CheckDeleteEmptyColumn"/>
		/// deletes it after the article.
		/// </summary>
		public static ArticleDeletionResult CalcResultOnFutureDeletion(WebArticle article)
		{
			var column = article.ParagraphColumn;
			if (column == null || column.GetArticles().Any(a => a.ID != article.ID))
			{
				return new ArticleDeletionResult { What = ArticleDeletionEffect.DeleteArticle };
			}

			switch (ParagraphColumnDeletionController.CalcResultOnFutureDeletion(column).What)
			{
				case ParagraphColumnDeletionEffect.WillDeleteParagraphColumnThenCheckParagraph:
					return new ArticleDeletionResult { What = ArticleDeletionEffect.DeleteParagraphColumn };
				case ParagraphColumnDeletionEffect.WillDeleteParagraphColumnAndParagraph:
					return new ArticleDeletionResult { What = ArticleDeletionEffect.DeleteParagraph };
				default:
					return new ArticleDeletionResult { What = ArticleDeletionEffect.DeleteContainer };
			}
		}
	}
}
