namespace NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary
{
	using System.Collections.Generic;
	using Newtonsoft.Json;
	using NorvoFen.RuntimeBusinessLogic.Common;
	using NorvoFen.RuntimeBase.Caching;
	using NorvoFen.RuntimeBusinessLogic.Shop.Infrastructure;
	using NorvoFen.RuntimeBusinessLogic.Shop.Models.MultiLanguage;

	/// <summary>
	/// An article of the shop (names and prices per language) with its options, variants, pictures and
	/// attribute values; the categories it stands in are kept beside it.
	/// </summary>
	public class ShopArticleModel : ShopMultiLanguageModel<ShopArticleLanguageModel>, IShopGrundpreisCapable
	{
		public int? Id { get; set; }
		public int LegalEntityId { get; set; }
		public bool IsActive { get; set; }
		public string Number { get; set; }
		public string Ean { get; set; }
		public int VatFactorToUse { get; set; }
		public decimal Weight { get; set; }
		public bool FreeShipping { get; set; }
		public bool? UseStockManagement { get; set; }
		public bool? AllowOrdersWithZeroInStock { get; set; }

		public bool? UseGrundpreis { get; set; }
		public decimal? GrundpreisMasseinheitValue { get; set; }
		public string GrundpreisMasseinheitUnit { get; set; }
		public decimal? GrundpreisBasiseinheitValue { get; set; }
		public string GrundpreisBasiseinheitUnit { get; set; }
		public decimal? LatestCalculationResultValue1 { get; set; }
		public string LatestCalculationResultUnit1 { get; set; }
		public decimal? LatestCalculationResultValue2 { get; set; }
		public string LatestCalculationResultUnit2 { get; set; }

		public List<ShopArticleOptionModel> Options { get; set; } = new List<ShopArticleOptionModel>();
		public List<ShopArticleVariantModel> Variants { get; set; } = new List<ShopArticleVariantModel>();
		public List<ShopArticleImageModel> Images { get; set; } = new List<ShopArticleImageModel>();
		public List<ShopArticleAttributeValueModel> Attributes { get; set; } = new List<ShopArticleAttributeValueModel>();

		/// <summary>The attribute set whose attributes the article gives values for (0: none).</summary>
		public int AttributeSetId { get; set; }

		/// <summary>Set when the article is read.</summary>
		[JsonIgnore]
		public ShopArticleAttributeSetModel AttributeSet { get; set; }

		/// <summary>The categories of a new article, linked once it is stored and has its id.</summary>
		[JsonIgnore]
		public ShopCategoryModel[] CategoriesToStore { get; set; }

		/// <summary>Forgets the scaled previews of the article's pictures, e.g. after its pictures changed.</summary>
		public void InvalidateImageCache(IGenericImageCachingContext cachingContext, ShopContext context)
		{
			cachingContext.Invalidate(MemCacheHelper.MakeKey(context.Project.UniqueID, Id.GetValueOrDefault()));
			context.InMemCache.Clear();
		}

		/// <summary>A new, active article of the given legal entity (none: the shop's default one).</summary>
		public ShopArticleModel Initialize(ShopContext context, ShopLegalEntityModel legalEntity = null)
		{
			LegalEntityId = legalEntity?.Id ?? 0;
			IsActive = true;
			return this;
		}
	}
}
