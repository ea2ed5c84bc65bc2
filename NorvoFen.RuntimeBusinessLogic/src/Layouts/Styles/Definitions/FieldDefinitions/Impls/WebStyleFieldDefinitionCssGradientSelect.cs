/*
 * Field class for the CssGradientSelect kind, with no settings of its own.
 */
namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls
{
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core;

	/// <summary>A CSS colour gradient.</summary>
	public class WebStyleFieldDefinitionCssGradientSelect : WebStyleFieldDefinitionBase
	{
		public WebStyleFieldDefinitionCssGradientSelect()
		{
			FieldType = StyleFieldType.CssGradientSelect;
		}

		/// <summary>
		/// Sets the kind after the base has taken the style; the factory sets both again on the
		/// fields it creates.
		/// </summary>
		public WebStyleFieldDefinitionCssGradientSelect(IArticleStyleLike style)
			: base(style)
		{
			FieldType = StyleFieldType.CssGradientSelect;
		}
	}
}
