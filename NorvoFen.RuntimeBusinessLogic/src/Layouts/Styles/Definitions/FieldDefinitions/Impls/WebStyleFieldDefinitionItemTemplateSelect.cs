/*
 * Declares the field that picks one of the style's item templates. Both constructors fix FieldType
 * to StyleFieldType.ItemTemplateSelect, and EmptyValueText names the choice for no template.
 */
namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls
{
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core;

	/// <summary>One of the item templates of the article's style.</summary>
	public class WebStyleFieldDefinitionItemTemplateSelect : WebStyleFieldDefinitionBase
	{
		public WebStyleFieldDefinitionItemTemplateSelect()
		{
			FieldType = StyleFieldType.ItemTemplateSelect;
		}

		/// <summary>
		/// Hands the style to the base, then sets the type as the parameterless constructor does.
		/// </summary>
		public WebStyleFieldDefinitionItemTemplateSelect(IArticleStyleLike style)
			: base(style)
		{
			FieldType = StyleFieldType.ItemTemplateSelect;
		}

		/// <summary>The text of the choice "none".</summary>
		public string EmptyValueText { get; set; }
	}
}
