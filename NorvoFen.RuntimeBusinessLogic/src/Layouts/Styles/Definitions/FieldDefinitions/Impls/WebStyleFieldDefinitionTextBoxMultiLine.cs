/*
 * Declares the multi-line text field with a placeholder hint; both constructors set FieldType to
 * StyleFieldType.TextString.
 */
namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls
{
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core;

	/// <summary>Text of several lines.</summary>
	public class WebStyleFieldDefinitionTextBoxMultiLine : WebStyleFieldDefinitionBase
	{
		/// <summary>
		/// Sets StyleFieldType.TextString rather than a type named for several lines, so code that
		/// switches on FieldType sees this field as TextString.
		/// </summary>
		public WebStyleFieldDefinitionTextBoxMultiLine()
		{
			FieldType = StyleFieldType.TextString;
		}

		/// <summary>
		/// Passes the style to the base, then sets the same TextString type.
		/// </summary>
		public WebStyleFieldDefinitionTextBoxMultiLine(IArticleStyleLike style)
			: base(style)
		{
			FieldType = StyleFieldType.TextString;
		}

		/// <summary>The gray hint shown in the empty input.</summary>
		public string PlaceholderText { get; set; }
	}
}
