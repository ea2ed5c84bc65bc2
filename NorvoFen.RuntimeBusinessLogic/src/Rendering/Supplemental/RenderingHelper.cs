namespace NorvoFen.RuntimeBusinessLogic.Rendering.Supplemental
{
	using System.Globalization;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;

	/// <summary>Names the rendered pages give their parts.</summary>
	public static class RenderingHelper
	{
		/// <summary>The anchor (element ID) of an article on its rendered page; null without an article.</summary>
		public static string MakeAnchor(WebArticle article)
		{
			return article == null ? null : @"article-" + article.ID.ToString(CultureInfo.InvariantCulture);
		}
	}
}
