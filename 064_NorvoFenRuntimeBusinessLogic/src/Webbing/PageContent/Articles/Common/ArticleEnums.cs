namespace NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Common
{
	/// <summary>Which articles a query returns by their active flag. The names are one meaning each, spelled as the callers do.</summary>
	public enum ArticleActiveMode
	{
		All = 0,
		Both = All,
		UnactiveAndActive = All,
		No = All,

		Active = 1,
		OnlyActive = Active,
		ActiveOnly = Active
	}

	/// <summary>The editor an article style opens its articles in.</summary>
	public enum ArticleEditorType
	{
		Unknown,
		None,
		Default,
		Normal,
		Inherited,
		Inheritance,
		KnowsNoViewMapping,
		GenericHtml,
		GenericHtmlArticleEditor,
		GenericList,
		GenericListArticleEditor,
		DedicatedForm,
		ImageAlbum,
		AlbumImage,
		SingleImage,
		PageHeader,
		Header,
		HeaderList,
		Tabs,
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
