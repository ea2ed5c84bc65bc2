namespace NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary
{
	using System.Collections.Generic;
	using System.Linq;
	using Newtonsoft.Json;

	/// <summary>A seller of the shop (shop owner): currency, language, number format, VAT rates and payment methods.</summary>
	public class ShopLegalEntityModel
	{
		public int? Id { get; set; }
		public string CurrencyCode { get; set; }
		public string LanguageCode { get; set; }
		public string DecimalSeparator { get; set; }
		public string ThousandsSeparator { get; set; }

		/// <summary>The VAT rates as factors (0.19 for 19 %), in the order shown.</summary>
		public List<decimal> VatFactors { get; set; } = new List<decimal>();

		/// <summary>Kept in a table of their own; filled when the entity is read.</summary>
		[JsonIgnore]
		public List<ShopPaymentMethodModel> PaymentMethods { get; set; }

		public decimal[] GetVatFactors()
		{
			return VatFactors?.ToArray() ?? new decimal[0];
		}

		public void SetVatFactors(IEnumerable<decimal> factors)
		{
			VatFactors = factors.ToList();
		}
	}
}
