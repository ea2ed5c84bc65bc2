namespace NorvoFen.RuntimeBusinessLogic.Webbing.Pages
{
	using System.Collections.Generic;
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles.StylesCaching;

	public partial class WebPageManager
	{
		/// <summary>
		/// The names of the article styles the layout allows in an area of the page; empty when it
		/// allows every style there.
		/// </summary>
		/// <param name="useStyleOnFirstPageNoSlash">The layout names the same styles for the start page as for the others; kept for the callers.</param>
		public IEnumerable<string> GetValidArticleStyleNames(WebPage page, string areaName, bool useStyleOnFirstPageNoSlash)
		{
			var names = page.WebProject.WidgetSelectionCacheManager.GetArticleStyleNamesAllowedForPageInArea(page, areaName, false);
			return names.Contains(WidgetSelectionCacheManager.AllStylesName) ? new string[0] : names;
		}
	}
}
