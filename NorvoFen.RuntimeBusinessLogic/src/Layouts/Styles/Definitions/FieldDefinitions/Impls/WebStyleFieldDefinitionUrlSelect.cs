/*
 * Declares the link picker field. Both constructors fix FieldType to StyleFieldType.UrlSelect, and
 * a placeholder plus eight flags say which kinds of link it may offer.
 */
namespace NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls
{
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Base;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core;

	/// <summary>A link: a page, an article, a file or an address.</summary>
	public class WebStyleFieldDefinitionUrlSelect : WebStyleFieldDefinitionBase
	{
		public WebStyleFieldDefinitionUrlSelect()
		{
			FieldType = StyleFieldType.UrlSelect;
		}

		/// <summary>
		/// Passes the style to the base before setting the type.
		/// </summary>
		public WebStyleFieldDefinitionUrlSelect(IArticleStyleLike style)
			: base(style)
		{
			FieldType = StyleFieldType.UrlSelect;
		}

		public string PlaceholderText { get; set; }

		/// <summary>
		/// Each Can flag defaults to true, so a definition that sets none allows every kind of
		/// link, and a style switches off only the kinds it does not want.
		/// </summary>
		public bool CanSelectNoUrl { get; set; } = true;

		public bool CanEnterGenericUrl { get; set; } = true;

		public bool CanEnterLinkTarget { get; set; } = true;

		public bool CanSelectFileAssets { get; set; } = true;

		public bool CanSelectLinkAssets { get; set; } = true;

		public bool CanSelectImageAssets { get; set; } = true;

		public bool CanSelectPageItems { get; set; } = true;

		public bool CanSelectPages { get; set; } = true;
	}
}
