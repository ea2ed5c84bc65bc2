namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls
{
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls.HtmlAnnotations;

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

		/// <summary>The text of the annotation (HTML).</summary>
		public string Html { get; set; }

		/// <summary>The annotation as an HTML page in the font and colours of the environment that shows it.</summary>
		public string GetText(IHtmlAnnotationEnvironment environment)
		{
			return HtmlAnnotationHelper.MakeFullHtmlDocument(environment, Html ?? string.Empty);
		}
	}
}
