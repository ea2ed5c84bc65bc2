namespace NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary
{
	using System.Collections.Generic;
	using Newtonsoft.Json;
	using NorvoFen.RuntimeBusinessLogic.Shop.Infrastructure;
	using NorvoFen.RuntimeBusinessLogic.Shop.Models.MultiLanguage;

	/// <summary>A variant's prices in one language.</summary>
	public class ShopArticleVariantLanguageModel : ShopLanguageModel
	{
		public decimal? Price { get; set; }
		public decimal? NonReducedPrice { get; set; }
	}

	/// <summary>
	/// A variant of an article: one combination of values of the article's options (e.g. red, XL),
	/// with a number, weight, picture and prices of its own. Kept with its article.
	/// </summary>
	public class ShopArticleVariantModel : ShopMultiLanguageModel<ShopArticleVariantLanguageModel>, IShopGrundpreisCapable
	{
		public int? Id { get; set; }
		public int ArticleId { get; set; }

		/// <summary>The article the variant belongs to; set when the article is read.</summary>
		[JsonIgnore]
		public ShopArticleModel Article { get; set; }

		public bool IsActive { get; set; }
		public string Number { get; set; }
		public string Ean { get; set; }
		public decimal Weight { get; set; }
		public string ImageOid { get; set; }
		public int StockCount { get; set; }

		public bool? UseGrundpreis { get; set; }
		public decimal? GrundpreisMasseinheitValue { get; set; }
		public string GrundpreisMasseinheitUnit { get; set; }
		public decimal? GrundpreisBasiseinheitValue { get; set; }
		public string GrundpreisBasiseinheitUnit { get; set; }
		public decimal? LatestCalculationResultValue1 { get; set; }
		public string LatestCalculationResultUnit1 { get; set; }
		public decimal? LatestCalculationResultValue2 { get; set; }
		public string LatestCalculationResultUnit2 { get; set; }

		/// <summary>The chosen value of each option of the article.</summary>
		public List<ShopArticleOptionValueModel> OptionValues { get; set; } = new List<ShopArticleOptionValueModel>();

		/// <summary>A new, active variant of the given article.</summary>
		public ShopArticleVariantModel Initialize(ShopArticleModel article, ShopContext context)
		{
			Article = article;
			ArticleId = article.Id.GetValueOrDefault();
			IsActive = true;
			return this;
		}
	}
}
