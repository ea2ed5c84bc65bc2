/*
 * Declares the article overview field, fixing FieldType to StyleFieldType.WebArticleOverview with
 * no settings of its own.
 */
namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls
{
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core;

	/// <summary>A list of the project's articles, filtered and sorted as the field says.</summary>
	public class WebStyleFieldDefinitionWebArticleOverview : WebStyleFieldDefinitionBase
	{
		public WebStyleFieldDefinitionWebArticleOverview()
		{
			FieldType = StyleFieldType.WebArticleOverview;
		}

		/// <summary>
		/// Hands the style to the base and then sets the same type as the parameterless
		/// constructor.
		/// </summary>
		public WebStyleFieldDefinitionWebArticleOverview(IArticleStyleLike style)
			: base(style)
		{
			FieldType = StyleFieldType.WebArticleOverview;
		}
	}
}
