/*
 * Holds one payment method that a legal entity offers: its kind, its fee as an amount with an
 * amount mode, the VAT choice, the bank data for invoices and the PayPal and Stripe access data.
 * It links back to its entity by id when stored and by reference in memory.
 */
namespace NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary
{
	using Newtonsoft.Json;
	using NorvoFen.RuntimeBusinessLogic.Shop.Infrastructure;
	using NorvoFen.RuntimeBusinessLogic.Shop.Models.Helper;

	/// <summary>A way of paying that a legal entity offers, with its fee and the data it needs.</summary>
	public class ShopPaymentMethodModel
	{
		public int? Id { get; set; }
		public int LegalEntityId { get; set; }

		/// <summary>
		/// Left out of the JSON, so the stored form links to the entity only through LegalEntityId.
		/// </summary>
		[JsonIgnore]
		public ShopLegalEntityModel LegalEntity { get; set; }

		public ShopPaymentMethod Type { get; set; }
		public string Name { get; set; }
		public bool IsActive { get; set; }
		public decimal Amount { get; set; }
		public ShopAmountMode AmountMode { get; set; }
		public int VatFactorToUse { get; set; }

		public string InvoiceIban { get; set; }
		public string InvoiceBic { get; set; }
		public string InvoiceBankName { get; set; }
		public int InvoiceDueDays { get; set; }

		public string PayPalApiUserName { get; set; }
		public string PayPalApiPassword { get; set; }
		public string PayPalSignature { get; set; }

		public string StripeApiKey { get; set; }
		public string StripePublicApiKey { get; set; }

		/// <summary>A new, active method of the given legal entity.</summary>
		public ShopPaymentMethodModel Initialize(ShopLegalEntityModel legalEntity, ShopContext context)
		{
			LegalEntity = legalEntity;
			// An entity that was never stored has a null Id, which becomes 0 here, so the link is
			// only real once the entity has an id.
			LegalEntityId = legalEntity.Id.GetValueOrDefault();
			IsActive = true;
			return this;
		}
	}
}
