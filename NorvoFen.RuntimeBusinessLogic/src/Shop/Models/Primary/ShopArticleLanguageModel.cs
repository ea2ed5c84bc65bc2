namespace NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary
{
	using NorvoFen.RuntimeBusinessLogic.Shop.Models.MultiLanguage;

	/// <summary>An article's name, descriptions and prices in one language.</summary>
	public class ShopArticleLanguageModel : ShopLanguageModel
	{
		public string Name { get; set; }
		public string ShortDescription { get; set; }
		public string Description { get; set; }
		public decimal? Price { get; set; }
		public decimal? NonReducedPrice { get; set; }

		/// <summary>The title and description search engines show for the article's page.</summary>
		public string SeoTitle { get; set; }
		public string SeoDescription { get; set; }
	}
}
