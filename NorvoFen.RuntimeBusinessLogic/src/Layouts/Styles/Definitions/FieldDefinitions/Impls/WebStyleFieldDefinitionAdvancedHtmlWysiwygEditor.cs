/*
 * Field class built for the HtmlWysiwygEditor2 kind; it adds nothing to its base except fixing its
 * kind.
 */
namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls
{
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core;

	/// <summary>Formatted text, edited as it looks, with all tools.</summary>
	public class WebStyleFieldDefinitionAdvancedHtmlWysiwygEditor : WebStyleFieldDefinitionBase
	{
		public WebStyleFieldDefinitionAdvancedHtmlWysiwygEditor()
		{
			FieldType = StyleFieldType.HtmlWysiwygEditor2;
		}

		/// <summary>
		/// The parameterless form is the one Activator.CreateInstance uses; the factory then sets
		/// Style and FieldType again.
		/// </summary>
		public WebStyleFieldDefinitionAdvancedHtmlWysiwygEditor(IArticleStyleLike style)
			: base(style)
		{
			FieldType = StyleFieldType.HtmlWysiwygEditor2;
		}
	}
}
