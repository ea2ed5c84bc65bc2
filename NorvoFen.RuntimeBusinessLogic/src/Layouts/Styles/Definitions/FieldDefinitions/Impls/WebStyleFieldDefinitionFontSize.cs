/*
 * Marks a style field definition as a font size field by fixing FieldType to
 * StyleFieldType.FontSize; the class adds no settings of its own.
 */
namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls
{
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core;

	/// <summary>A font size.</summary>
	public class WebStyleFieldDefinitionFontSize : WebStyleFieldDefinitionBase
	{
		public WebStyleFieldDefinitionFontSize()
		{
			FieldType = StyleFieldType.FontSize;
		}

		/// <summary>
		/// Hands the style to the base first, then sets the same field type as the parameterless
		/// constructor.
		/// </summary>
		public WebStyleFieldDefinitionFontSize(IArticleStyleLike style)
			: base(style)
		{
			FieldType = StyleFieldType.FontSize;
		}
	}
}
