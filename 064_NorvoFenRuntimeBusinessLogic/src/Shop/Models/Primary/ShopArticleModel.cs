namespace NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary
{
	using NorvoFen.RuntimeBusinessLogic.Shop.Infrastructure;
	using NorvoFen.RuntimeBusinessLogic.Shop.Models.MultiLanguage;

	/// <summary>An article of the shop (names and prices per language); the categories it stands in are kept beside it.</summary>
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
		public bool UseStockManagement { get; set; }
		public bool AllowOrdersWithZeroInStock { get; set; }

		public bool? UseGrundpreis { get; set; }
		public decimal? GrundpreisMasseinheitValue { get; set; }
		public string GrundpreisMasseinheitUnit { get; set; }
		public decimal? GrundpreisBasiseinheitValue { get; set; }
		public string GrundpreisBasiseinheitUnit { get; set; }
		public decimal? LatestCalculationResultValue1 { get; set; }
		public string LatestCalculationResultUnit1 { get; set; }
		public decimal? LatestCalculationResultValue2 { get; set; }
		public string LatestCalculationResultUnit2 { get; set; }

		/// <summary>A new, active article of the given legal entity (none: the shop's default one).</summary>
		public ShopArticleModel Initialize(ShopContext context, ShopLegalEntityModel legalEntity)
		{
			LegalEntityId = legalEntity?.Id ?? 0;
			IsActive = true;
			return this;
		}
	}
}
