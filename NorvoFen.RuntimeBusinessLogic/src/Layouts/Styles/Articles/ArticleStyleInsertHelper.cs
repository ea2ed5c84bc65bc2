namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles
{
	using System;
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;

	/// <summary>Whether an article of a style may still be inserted into a page.</summary>
	public static class ArticleStyleInsertHelper
	{
		/// <summary>
		/// Whether the area of the page holds fewer articles of the style than the style allows
		/// (<see cref="WebArticleStyle.MaximumArticlesPerArea"/>; any number for 0). True for a
		/// missing style or page.
		/// </summary>
		public static bool IsStyleQuantityAllowedForArea(WebArticleStyle style, string areaName, WebPage page)
		{
			if (style == null || page == null || style.MaximumArticlesPerArea <= 0)
			{
				return true;
			}

			var count = page.WebProject.ArticleManager.GetArticles(page, false)
				.Count(a => string.Equals(a.StyleName, style.Name, StringComparison.OrdinalIgnoreCase) &&
				            string.Equals(a.AreaName, areaName, StringComparison.OrdinalIgnoreCase));
			return count < style.MaximumArticlesPerArea;
		}
	}
}
