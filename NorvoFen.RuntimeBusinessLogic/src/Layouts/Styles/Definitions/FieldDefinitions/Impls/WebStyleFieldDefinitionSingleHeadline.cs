/*
 * Declares the headline field. Both constructors fix FieldType to StyleFieldType.SingleHeadline,
 * and four strings hold its placeholder and the starting alignment, level and colour.
 */
namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls
{
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core;

	/// <summary>A headline with its alignment, level and colour.</summary>
	public class WebStyleFieldDefinitionSingleHeadline : WebStyleFieldDefinitionBase
	{
		public WebStyleFieldDefinitionSingleHeadline()
		{
			FieldType = StyleFieldType.SingleHeadline;
		}

		/// <summary>
		/// Passes the style to the base before setting the type.
		/// </summary>
		public WebStyleFieldDefinitionSingleHeadline(IArticleStyleLike style)
			: base(style)
		{
			FieldType = StyleFieldType.SingleHeadline;
		}

		public string PlaceholderText { get; set; }

		/// <summary>
		/// DefaultAlign, DefaultLevel and DefaultColor are plain strings; this class neither parses
		/// nor checks them.
		/// </summary>
		public string DefaultAlign { get; set; }

		public string DefaultLevel { get; set; }

		public string DefaultColor { get; set; }
	}
}
