/*
 * Declares the field that picks a category of the project's images, with
 * StyleFieldType.ImageCategorySelect fixed by both constructors and no further settings.
 */
namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls
{
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core;

	/// <summary>A category of the project's images.</summary>
	public class WebStyleFieldDefinitionImageCategorySelect : WebStyleFieldDefinitionBase
	{
		public WebStyleFieldDefinitionImageCategorySelect()
		{
			FieldType = StyleFieldType.ImageCategorySelect;
		}

		/// <summary>
		/// Hands the style to the base, then sets the field type exactly as the parameterless
		/// constructor does.
		/// </summary>
		public WebStyleFieldDefinitionImageCategorySelect(IArticleStyleLike style)
			: base(style)
		{
			FieldType = StyleFieldType.ImageCategorySelect;
		}
	}
}
