namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls
{
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core;

	/// <summary>An HTML text shown between the inputs; it keeps no value.</summary>
	public class WebStyleFieldDefinitionHtmlAnnotation : WebStyleFieldDefinitionBase
	{
		public WebStyleFieldDefinitionHtmlAnnotation()
		{
			FieldType = StyleFieldType.HtmlAnnotation;
		}

		public WebStyleFieldDefinitionHtmlAnnotation(IArticleStyleLike style)
			: base(style)
		{
			FieldType = StyleFieldType.HtmlAnnotation;
		}

		public bool UseAlternativeRenderer { get; set; }
	}
}
