namespace NorvoFen.RuntimeBusinessLogic.Shop.Models.Optimized
{
	/// <summary>An article as listed in one category (or in the list of all articles, category id 0).</summary>
	public class ShopArticleInListModel
	{
		public int Id { get; set; }
		public int CategoryId { get; set; }
		public int ArticlesCategoriesId { get; set; }
		public int OrderPosition { get; set; }
		public bool IsActive { get; set; }
		public string Number { get; set; }
		public string Name { get; set; }
		public string Description { get; set; }
		public decimal Price { get; set; }
		public string CurrencyCode { get; set; }

		/// <summary>The article's first picture (object id), if any.</summary>
		public string ImageOid { get; set; }

		/// <summary>The picture of the article's first variant that has one, if any.</summary>
		public string VariantImageOid { get; set; }
	}
}
