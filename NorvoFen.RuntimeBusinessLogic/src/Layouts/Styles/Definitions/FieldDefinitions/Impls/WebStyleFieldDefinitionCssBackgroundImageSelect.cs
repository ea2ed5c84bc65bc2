/*
 * Field class for the CssBackgroundImageSelect kind only; CssBackgroundImageSelectSimple,
 * CssBGImageSelect and CssBGImageSelectSimple have no entry in FieldDefinitionTypes and are built
 * as the base class.
 */
namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls
{
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core;

	/// <summary>A background image with its CSS settings.</summary>
	public class WebStyleFieldDefinitionCssBackgroundImageSelect : WebStyleFieldDefinitionBase
	{
		/// <summary>
		/// Needed by Activator.CreateInstance in the factory.
		/// </summary>
		public WebStyleFieldDefinitionCssBackgroundImageSelect()
		{
			FieldType = StyleFieldType.CssBackgroundImageSelect;
		}

		public WebStyleFieldDefinitionCssBackgroundImageSelect(IArticleStyleLike style)
			: base(style)
		{
			FieldType = StyleFieldType.CssBackgroundImageSelect;
		}
	}
}
