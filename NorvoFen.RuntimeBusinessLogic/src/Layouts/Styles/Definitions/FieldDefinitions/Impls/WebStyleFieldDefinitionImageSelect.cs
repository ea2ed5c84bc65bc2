/*
 * Declares the field that picks one of the project's images. Both constructors fix FieldType to
 * StyleFieldType.ImageSelect, and LargePreviewImage is its one extra setting.
 */
namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls
{
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core;

	/// <summary>An image of the project.</summary>
	public class WebStyleFieldDefinitionImageSelect : WebStyleFieldDefinitionBase
	{
		public WebStyleFieldDefinitionImageSelect()
		{
			FieldType = StyleFieldType.ImageSelect;
		}

		/// <summary>
		/// Passes the style to the base before setting the type, so both constructors give the same
		/// FieldType.
		/// </summary>
		public WebStyleFieldDefinitionImageSelect(IArticleStyleLike style)
			: base(style)
		{
			// LargePreviewImage defaults to false, which gives the small preview.
			FieldType = StyleFieldType.ImageSelect;
		}

		/// <summary>Whether the selection shows the picture large.</summary>
		public bool LargePreviewImage { get; set; }
	}
}
