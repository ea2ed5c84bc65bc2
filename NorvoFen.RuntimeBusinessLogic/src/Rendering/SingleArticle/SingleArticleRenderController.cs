namespace NorvoFen.RuntimeBusinessLogic.Rendering.SingleArticle
{
	using NorvoFen.RuntimeBusinessLogic.Rendering.Engine;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;

	/// <summary>What rendering a single article gives: its HTML and what its page's head needs for it.</summary>
	public class SingleArticleRenderResult
	{
		public string Text { get; set; }

		/// <summary>The elements the article needs in the page's head (style sheets, scripts); empty for none.</summary>
		public string HeadElements { get; set; }
	}

	/// <summary>Renders one article as it stands on its page, for updating the preview without rendering the page.</summary>
	public static class SingleArticleRenderController
	{
		public static SingleArticleRenderResult RenderSingleArticle(WebArticle article)
		{
			return new SingleArticleRenderResult { Text = RenderEngine.RenderArticleFromTemplate(article), HeadElements = string.Empty };
		}
	}
}
