namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core
{
	using NorvoFen.RuntimeBusinessLogic.Layouts.Scopes;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Templates.Reading;

	public partial class WebArticle
	{
		/// <summary>The article's style (<see cref="StyleName"/>) from the style folders of its project; null when none has it.</summary>
		public WebArticleStyle GetStyle()
		{
			if (WebProject == null || string.IsNullOrEmpty(StyleName))
			{
				return null;
			}

			return new ScopedTemplateContentReadController(WebProject.Context.GetFolderScopeSearchContext(WebProject))
				.GetArticleStyle(StyleName);
		}

		/// <summary>The article's style; see <see cref="GetStyle"/>.</summary>
		public WebArticleStyle ArticleStyle => GetStyle();
	}
}
