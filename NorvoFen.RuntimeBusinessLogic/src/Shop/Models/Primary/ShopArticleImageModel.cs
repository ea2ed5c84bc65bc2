namespace NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary
{
	using NorvoFen.RuntimeBusinessLogic.Shop.Infrastructure;

	/// <summary>A picture of an article: an image asset of the project, by its object id ("oid://..."), at a position.</summary>
	public class ShopArticleImageModel
	{
		public int? Id { get; set; }
		public int ArticleId { get; set; }
		public string ImageOid { get; set; }
		public int OrderPosition { get; set; }

		/// <summary>Makes the picture one of the given article's, placed after its others.</summary>
		public ShopArticleImageModel Initialize(ShopArticleModel article, ShopContext context)
		{
			ArticleId = article.Id.GetValueOrDefault();
			OrderPosition = (article.Images?.Count ?? 0) + 1;
			return this;
		}
	}
}
