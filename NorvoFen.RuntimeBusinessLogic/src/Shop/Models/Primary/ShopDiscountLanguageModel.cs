namespace NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary
{
	using NorvoFen.RuntimeBusinessLogic.Shop.Models.MultiLanguage;

	/// <summary>A voucher's amount for the legal entity of one language.</summary>
	public class ShopDiscountLanguageModel : ShopLanguageModel
	{
		public decimal? Amount { get; set; }
	}
}
