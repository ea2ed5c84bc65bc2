/*
 * Declares the tag field, fixing FieldType to StyleFieldType.TokenEdit with no settings of its
 * own.
 */
namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls
{
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core;

	/// <summary>Some words (tags).</summary>
	public class WebStyleFieldDefinitionTokenEdit : WebStyleFieldDefinitionBase
	{
		public WebStyleFieldDefinitionTokenEdit()
		{
			FieldType = StyleFieldType.TokenEdit;
		}

		/// <summary>
		/// Hands the style to the base, then sets the same field type.
		/// </summary>
		public WebStyleFieldDefinitionTokenEdit(IArticleStyleLike style)
			: base(style)
		{
			FieldType = StyleFieldType.TokenEdit;
		}
	}
}
