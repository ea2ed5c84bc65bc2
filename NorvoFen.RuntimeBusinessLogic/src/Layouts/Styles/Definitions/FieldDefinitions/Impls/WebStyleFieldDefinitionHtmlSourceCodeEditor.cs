namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls
{
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core;

	/// <summary>Source code typed in as it is.</summary>
	public class WebStyleFieldDefinitionHtmlSourceCodeEditor : WebStyleFieldDefinitionBase
	{
		public WebStyleFieldDefinitionHtmlSourceCodeEditor()
		{
			FieldType = StyleFieldType.HtmlSourceCode;
		}

		public WebStyleFieldDefinitionHtmlSourceCodeEditor(IArticleStyleLike style)
			: base(style)
		{
			FieldType = StyleFieldType.HtmlSourceCode;
		}

		/// <summary>The language the code is highlighted as ("html", "css", "javascript").</summary>
		public string Language { get; set; } = @"html";
	}
}
