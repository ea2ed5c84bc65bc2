namespace NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary
{
	using System.Collections.Generic;
	using System.Linq;
	using Newtonsoft.Json;
	using NorvoFen.RuntimeBusinessLogic.Shop.Infrastructure;

	/// <summary>A seller of the shop (shop owner): currency, language, number format, VAT rates and payment methods.</summary>
	public class ShopLegalEntityModel
	{
		public int? Id { get; set; }

		/// <summary>The seller's name as shown on invoices.</summary>
		public string Name { get; set; }
		public string CurrencyCode { get; set; }
		public string LanguageCode { get; set; }
		public string DecimalSeparator { get; set; }
		public string ThousandsSeparator { get; set; }

		/// <summary>The VAT rates as factors (0.19 for 19 %), in the order shown.</summary>
		public List<decimal> VatFactors { get; set; } = new List<decimal>();

		/// <summary>The pages of the website with the terms (AGB), the right of withdrawal and the shipment costs, by object id ("oid://...").</summary>
		public string AgbPageOid { get; set; }
		public string RevocationPageOid { get; set; }
		public string ShipmentCostsPageOid { get; set; }

		/// <summary>Kept in a table of their own; filled when the entity is read.</summary>
		[JsonIgnore]
		public List<ShopPaymentMethodModel> PaymentMethods { get; set; }

		/// <summary>Kept in a table of their own; filled when the entity is read.</summary>
		[JsonIgnore]
		public List<ShopShipmentCostSetModel> ShipmentCostSets { get; set; } = new List<ShopShipmentCostSetModel>();

		/// <summary>A new legal entity selling in German, in euros, with the German VAT rates.</summary>
		public ShopLegalEntityModel Initialize(ShopContext context)
		{
			PaymentMethods = new List<ShopPaymentMethodModel>();
			ShipmentCostSets = new List<ShopShipmentCostSetModel>();
			Complete();
			return this;
		}

		/// <summary>Fills in what a legal entity needs and lacks (language, currency, number format, VAT rates); true if anything was missing.</summary>
		public bool Complete()
		{
			var changed = false;
			if (string.IsNullOrEmpty(LanguageCode)) { LanguageCode = @"de"; changed = true; }
			if (string.IsNullOrEmpty(CurrencyCode)) { CurrencyCode = @"EUR"; changed = true; }
			if (string.IsNullOrEmpty(DecimalSeparator)) { DecimalSeparator = @","; changed = true; }
			if (ThousandsSeparator == null) { ThousandsSeparator = @"."; changed = true; }
			if (VatFactors == null || VatFactors.Count == 0) { VatFactors = new List<decimal> { 0.19m, 0.07m }; changed = true; }
			return changed;
		}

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
