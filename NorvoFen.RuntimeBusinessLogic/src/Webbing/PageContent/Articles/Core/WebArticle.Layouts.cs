namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core
{
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Scopes;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core;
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

		/// <summary>
		/// The article's readable text: the values of the fields its style gives a text box or an HTML editor (the text types
		/// of 003's FieldCreationImplFactory), so no settings (a form's JSON) and no object addresses (a picture's oid://);
		/// the text of all its fields (<see cref="Index"/>) when its style is not found. The style comes from the project's
		/// style manager, which reads the styles once (and a style again when its file changed), as each store and each
		/// page's keywords ask for it.
		/// </summary>
		public string GetReadableText()
		{
			var style = WebProject == null || string.IsNullOrEmpty(StyleName) ? null : WebProject.StyleManager.GetArticleStyleByName(StyleName);
			return style == null
				? Index
				: string.Join(@" ", style.FieldDefinitions.GetAllFlat()
					.Where(f => f.FieldType == StyleFieldType.SingleLineString || f.FieldType == StyleFieldType.TextString || f.FieldType == StyleFieldType.HtmlString)
					.Select(f => getValue(f.Name)));
		}
	}
}
