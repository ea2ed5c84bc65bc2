/*
 * Declares the separating line placed between the inputs, with FieldType fixed to
 * StyleFieldType.Line and ShowLine as its one setting.
 */
namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls
{
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core;

	/// <summary>A separating line between the inputs; it keeps no value.</summary>
	public class WebStyleFieldDefinitionLine : WebStyleFieldDefinitionBase
	{
		public WebStyleFieldDefinitionLine()
		{
			FieldType = StyleFieldType.Line;
		}

		/// <summary>
		/// Passes the style to the base, then sets the same field type.
		/// </summary>
		public WebStyleFieldDefinitionLine(IArticleStyleLike style)
			: base(style)
		{
			FieldType = StyleFieldType.Line;
		}

		/// <summary>
		/// True by default, so a line definition shows its line unless the style sets this to
		/// false.
		/// </summary>
		public bool ShowLine { get; set; } = true;
	}
}
