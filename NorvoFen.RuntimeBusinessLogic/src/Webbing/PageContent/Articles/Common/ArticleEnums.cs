/*
 * Defines two article enums: which articles a query takes by their active flag, and which editor
 * an article style opens. ArticleEditorTypeDetailsAttribute.Get finds the details attribute on an
 * ArticleEditorType member by its name. A member without the attribute gets the default summary
 * field "excerpt" and no note.
 */
namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Common
{
	/// <summary>Which articles a query returns by their active flag. The names are one meaning each, spelled as the callers do.</summary>
	public enum ArticleActiveMode
	{
		/// <summary>
		/// All and its aliases share the value 0, so a cast of 0 or any of these names gives the
		/// same value. ToString on that value returns only one of the names.
		/// </summary>
		All = 0,
		Both = All,
		UnactiveAndActive = All,
		No = All,

		/// <summary>
		/// Active and its aliases share the value 1.
		/// </summary>
		Active = 1,
		OnlyActive = Active,
		ActiveOnly = Active
	}

	/// <summary>The editor an article style opens its articles in.</summary>
	public enum ArticleEditorType
	{
		/// <summary>
		/// These members have no explicit values, so they are numbered from 0 in declaration order.
		/// Inserting or reordering a member shifts every later number, which matters wherever the
		/// number is stored.
		/// </summary>
		Unknown,
		None,
		Default,
		Normal,
		Inherited,
		Inheritance,
		KnowsNoViewMapping,
		GenericHtml,
		GenericHtmlArticleEditor,
		/// <summary>
		/// Get looks up the attribute by the member's own name, so each related member (GenericList
		/// and GenericListArticleEditor here, and the pairs below) carries its own copy of the
		/// note.
		/// </summary>
		[ArticleEditorTypeDetails(InternalInformation = @"Die Zahl der Einträge schreibt der Editor in das Feld „header-count“, eine Zusammenfassung in das Feld „excerpt“.")]
		GenericList,
		[ArticleEditorTypeDetails(InternalInformation = @"Die Zahl der Einträge schreibt der Editor in das Feld „header-count“, eine Zusammenfassung in das Feld „excerpt“.")]
		GenericListArticleEditor,
		DedicatedForm,
		[ArticleEditorTypeDetails(InternalInformation = @"Die Bilder kommen aus einer Bildkategorie; ihre Zahl schreibt der Editor als Zusammenfassung in das Feld „excerpt“.")]
		ImageAlbum,
		[ArticleEditorTypeDetails(InternalInformation = @"Die Bilder kommen aus einer Bildkategorie; ihre Zahl schreibt der Editor als Zusammenfassung in das Feld „excerpt“.")]
		AlbumImage,
		SingleImage,
		[ArticleEditorTypeDetails(InternalInformation = @"Die Elemente stehen in den Feldern „header-title-N“, „header-description-N“, „header-image-N“ …, ihre Zahl in „header-count“; eine Zusammenfassung schreibt der Editor in das Feld „excerpt“.")]
		PageHeader,
		[ArticleEditorTypeDetails(InternalInformation = @"Die Elemente stehen in den Feldern „header-title-N“, „header-description-N“, „header-image-N“ …, ihre Zahl in „header-count“; eine Zusammenfassung schreibt der Editor in das Feld „excerpt“.")]
		Header,
		[ArticleEditorTypeDetails(InternalInformation = @"Die Zahl der Registerkarten schreibt der Editor in das Feld „tab-count“, eine Zusammenfassung in das Feld „excerpt“.")]
		HeaderList,
		[ArticleEditorTypeDetails(InternalInformation = @"Die Zahl der Registerkarten schreibt der Editor in das Feld „tab-count“, eine Zusammenfassung in das Feld „excerpt“.")]
		Tabs,
		[ArticleEditorTypeDetails(InternalInformation = @"Die Zahl der Registerkarten schreibt der Editor in das Feld „tab-count“, eine Zusammenfassung in das Feld „excerpt“.")]
		Tab,
		HtmlForm,
		HtmlFormular,
		ShopArticleDetailsView,
		ShopPromotedArticleView,
		ShopBasketWidget,
		ShopCategoryWidget,
		ShopSearchResultsWidget,
		Shop_ArticleDetailsWidget,
		Shop_RegularArticle,
		Shop_BasketWidget,
		Shop_CategoryWidget,
		Shop_SearchResults
	}
}
