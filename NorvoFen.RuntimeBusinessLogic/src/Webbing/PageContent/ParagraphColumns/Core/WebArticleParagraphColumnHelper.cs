namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns.Core
{
	using System.Collections.Generic;
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;

	/// <summary>The articles of a column around one of them, and the positions of columns.</summary>
	public static class WebArticleParagraphColumnHelper
	{
		/// <summary>Fills the lists with the articles of the article's column in front of it and behind it, in their order.</summary>
		public static void GetArticlesBeforeAndAfterInColumn(WebArticle article, ref List<WebArticle> before, ref List<WebArticle> after)
		{
			before = before ?? new List<WebArticle>();
			after = after ?? new List<WebArticle>();
			var column = article?.ParagraphColumn;
			if (column == null)
			{
				return;
			}

			var articles = column.GetArticles();
			var index = articles.FindIndex(a => a.ID == article.ID);
			if (index < 0)
			{
				return;
			}

			before.AddRange(articles.Take(index));
			after.AddRange(articles.Skip(index + 1));
		}

		/// <summary>Numbers the columns by their place in the list (the new ones stand at position 0 until then); the caller stores them.</summary>
		public static void EnsureParagraphColumnsOrderPositionForNewParagraphColumns(this IEnumerable<WebParagraphColumn> columns)
		{
			WebPageContentOrderHelper.Number(columns);
		}
	}
}
