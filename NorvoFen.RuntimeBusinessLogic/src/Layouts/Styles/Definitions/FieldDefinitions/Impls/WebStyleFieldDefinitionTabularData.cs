/*
 * Declares the table field. Both constructors fix FieldType to StyleFieldType.TabularData, and
 * three flags choose which of its editors are visible.
 */
namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls
{
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core;

	/// <summary>A table the user fills in.</summary>
	public class WebStyleFieldDefinitionTabularData : WebStyleFieldDefinitionBase
	{
		public WebStyleFieldDefinitionTabularData()
		{
			FieldType = StyleFieldType.TabularData;
		}

		/// <summary>
		/// Hands the style to the base, then sets the type as the parameterless constructor does.
		/// </summary>
		public WebStyleFieldDefinitionTabularData(IArticleStyleLike style)
			: base(style)
		{
			FieldType = StyleFieldType.TabularData;
		}

		public bool TableHtmlAttributesEditorVisible { get; set; }

		/// <summary>
		/// Only this flag defaults to true, so by default the column structure editor is shown and
		/// the other two are hidden.
		/// </summary>
		public bool ColumnStructureEditorVisible { get; set; } = true;

		public bool TableStylesEditorVisible { get; set; }
	}
}
