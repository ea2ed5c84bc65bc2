/*
 * Field class for the ColumnWidths kind; its constructors only fix the kind and leave the rest to
 * the base.
 */
namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls
{
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core;

	/// <summary>The widths of columns.</summary>
	public class WebStyleFieldDefinitionColumnWidths : WebStyleFieldDefinitionBase
	{
		public WebStyleFieldDefinitionColumnWidths()
		{
			FieldType = StyleFieldType.ColumnWidths;
		}

		/// <summary>
		/// The kind is set after the base constructor has run, so it replaces any kind the base
		/// sets.
		/// </summary>
		public WebStyleFieldDefinitionColumnWidths(IArticleStyleLike style)
			: base(style)
		{
			FieldType = StyleFieldType.ColumnWidths;
		}
	}
}
