/*
 * Declares the WYSIWYG HTML editor field. Both constructors fix FieldType to
 * StyleFieldType.HtmlWysiwygEditor, and MinimalEditor is its only setting declared here.
 */
namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls
{
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core;

	/// <summary>Formatted text, edited as it looks.</summary>
	public partial class WebStyleFieldDefinitionHtmlWysiwygEditor : WebStyleFieldDefinitionBase
	{
		public WebStyleFieldDefinitionHtmlWysiwygEditor()
		{
			FieldType = StyleFieldType.HtmlWysiwygEditor;
		}

		/// <summary>
		/// Passes the style to the base and sets the same field type, so the type does not depend
		/// on which constructor made the object.
		/// </summary>
		public WebStyleFieldDefinitionHtmlWysiwygEditor(IArticleStyleLike style)
			: base(style)
		{
			FieldType = StyleFieldType.HtmlWysiwygEditor;
		}

		/// <summary>
		/// False unless the style sets it, so a definition that leaves it out keeps the full
		/// editor.
		/// </summary>
		public bool MinimalEditor { get; set; }
	}
}
