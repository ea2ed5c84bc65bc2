/*
 * Declares the information sign placed between the inputs, fixing FieldType to
 * StyleFieldType.InfoIcon with no settings of its own.
 */
namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls
{
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core;

	/// <summary>An information sign shown between the inputs; it keeps no value.</summary>
	public class WebStyleFieldDefinitionInfoIcon : WebStyleFieldDefinitionBase
	{
		public WebStyleFieldDefinitionInfoIcon()
		{
			FieldType = StyleFieldType.InfoIcon;
		}

		/// <summary>
		/// Passes the style to the base and then sets the same type as the parameterless
		/// constructor.
		/// </summary>
		public WebStyleFieldDefinitionInfoIcon(IArticleStyleLike style)
			: base(style)
		{
			FieldType = StyleFieldType.InfoIcon;
		}
	}
}
