/*
 * Field class for the CheckBox kind, and through the Checkbox alias for that name too.
 */
namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls
{
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core;

	/// <summary>A yes or no.</summary>
	public class WebStyleFieldDefinitionCheckBox : WebStyleFieldDefinitionBase
	{
		public WebStyleFieldDefinitionCheckBox()
		{
			FieldType = StyleFieldType.CheckBox;
		}

		/// <summary>
		/// For callers that have a style at hand: the base constructor receives it first, and the
		/// kind is set after it.
		/// </summary>
		public WebStyleFieldDefinitionCheckBox(IArticleStyleLike style)
			: base(style)
		{
			FieldType = StyleFieldType.CheckBox;
		}
	}
}
