namespace NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Images.Usages
{
	/// <summary>How a place uses an image asset.</summary>
	public enum ImageAssetUsageType
	{
		/// <summary>A value of an article names the image.</summary>
		Article,

		/// <summary>An attribute of a page or shop article names the image.</summary>
		SourceAttribute
	}

	/// <summary>A place (an article on a page) that uses an image asset.</summary>
	public class ImageAssetUsage
	{
		public int ImageAssetID { get; set; }

		public int ArticleID { get; set; }

		public string ArticleName { get; set; }

		/// <summary>The article's row in [PageItem].</summary>
		public int PageItemID => ArticleID;

		public int PageID { get; set; }

		public string PageName { get; set; }

		public int ShopArticleID { get; set; }

		public ImageAssetUsageType GetUsageType()
		{
			return ImageAssetUsageType.Article;
		}

		/// <summary>Whether the place can be shown (its page is known).</summary>
		public bool CanGoto()
		{
			return PageID > 0;
		}

		public string GetArticleOrAttributeName()
		{
			return ArticleName;
		}

		/// <summary>The place as the user reads it: page and article.</summary>
		public string GetUIName()
		{
			return string.IsNullOrEmpty(ArticleName) ? PageName : string.Format(@"{0} / {1}", PageName, ArticleName);
		}
	}
}
