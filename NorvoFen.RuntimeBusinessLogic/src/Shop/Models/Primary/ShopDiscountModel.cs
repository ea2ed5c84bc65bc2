namespace NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary
{
	using System;
	using NorvoFen.RuntimeBusinessLogic.Shop.Infrastructure;
	using NorvoFen.RuntimeBusinessLogic.Shop.Models.Helper;
	using NorvoFen.RuntimeBusinessLogic.Shop.Models.MultiLanguage;

	/// <summary>A voucher code giving an amount or a percentage off, limited in time and number of uses if wanted.</summary>
	public class ShopDiscountModel : ShopMultiLanguageModel<ShopDiscountLanguageModel>
	{
		public int? Id { get; set; }
		public string Code { get; set; }
		public bool IsActive { get; set; }
		public ShopAmountMode AmountMode { get; set; }
		public bool LimitValidFrom { get; set; }
		public DateTime ValidFrom { get; set; }
		public bool LimitValidUntil { get; set; }
		public DateTime ValidUntil { get; set; }
		public bool LimitCount { get; set; }
		public int UsageCount { get; set; }

		/// <summary>A new, active voucher valid from today.</summary>
		public ShopDiscountModel Initialize(ShopContext context)
		{
			IsActive = true;
			ValidFrom = DateTime.Today;
			ValidUntil = DateTime.Today;
			return this;
		}
	}
}
