/*
 * Field class for the ArticleSelect kind, with no settings beyond those of its base.
 */
namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls
{
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core;

	/// <summary>An article of the project.</summary>
	public class WebStyleFieldDefinitionArticleSelect : WebStyleFieldDefinitionBase
	{
		public WebStyleFieldDefinitionArticleSelect()
		{
			FieldType = StyleFieldType.ArticleSelect;
		}

		/// <summary>
		/// The parameterless form serves Activator.CreateInstance, after which the factory sets
		/// Style itself; this one passes the style to the base.
		/// </summary>
		public WebStyleFieldDefinitionArticleSelect(IArticleStyleLike style)
			: base(style)
		{
			FieldType = StyleFieldType.ArticleSelect;
		}
	}
}
