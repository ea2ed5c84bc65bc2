/*
 * Field class for the FontFamily kind, with one switch for its editor.
 */
namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls
{
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core;

	/// <summary>A font family.</summary>
	public class WebStyleFieldDefinitionFontFamily : WebStyleFieldDefinitionBase
	{
		public WebStyleFieldDefinitionFontFamily()
		{
			FieldType = StyleFieldType.FontFamily;
		}

		public WebStyleFieldDefinitionFontFamily(IArticleStyleLike style)
			: base(style)
		{
			FieldType = StyleFieldType.FontFamily;
		}

		/// <summary>
		/// Starts false, as it has no initializer; the kind can also back attribute values, since
		/// its StyleFieldType member is marked usable in attributes.
		/// </summary>
		public bool EditorHasTextField { get; set; }
	}
}
