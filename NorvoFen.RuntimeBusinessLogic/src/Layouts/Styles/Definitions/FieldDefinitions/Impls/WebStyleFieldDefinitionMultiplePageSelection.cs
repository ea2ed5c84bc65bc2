/*
 * Declares the field that picks several pages of the project, with FieldType fixed to
 * StyleFieldType.MultiplePageSelection and no settings of its own.
 */
namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls
{
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core;

	/// <summary>Some pages of the project.</summary>
	public class WebStyleFieldDefinitionMultiplePageSelection : WebStyleFieldDefinitionBase
	{
		public WebStyleFieldDefinitionMultiplePageSelection()
		{
			FieldType = StyleFieldType.MultiplePageSelection;
		}

		/// <summary>
		/// Hands the style to the base, then sets the same field type.
		/// </summary>
		public WebStyleFieldDefinitionMultiplePageSelection(IArticleStyleLike style)
			: base(style)
		{
			FieldType = StyleFieldType.MultiplePageSelection;
		}
	}
}
