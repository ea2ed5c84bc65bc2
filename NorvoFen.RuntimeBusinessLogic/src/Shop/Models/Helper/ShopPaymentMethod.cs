namespace NorvoFen.RuntimeBusinessLogic.Shop.Models.Helper
{
	using System.ComponentModel;

	/// <summary>
	/// The kinds of payment a legal entity of the shop offers; one method of each kind at most.
	/// Some kinds go by a second name where the editors and the shop check name them by what they
	/// are: the prepayment is paid against a payment invoice by transfer through a financial
	/// institution, cash on delivery in cash, the manual payment by card with the seller.
	/// </summary>
	public enum ShopPaymentMethod
	{
		[Description(@"Vorkasse")]
		Vorkasse,
		[Description(@"Rechnung")]
		Invoice,
		[Description(@"Nachnahme")]
		Nachnahme,
		[Description(@"PayPal")]
		PayPal,
		[Description(@"Kreditkarte (Stripe)")]
		CreditCardStripe,
		[Description(@"Manuelle Zahlung")]
		Manuell,

		/// <summary>The prepayment: the buyer pays against the payment invoice before the goods are sent.</summary>
		[Description(@"Vorkasse")]
		PaymentInvoice = Vorkasse,

		/// <summary>The prepayment, paid by transfer to the seller's bank (IBAN, BIC, bank name).</summary>
		[Description(@"Vorkasse")]
		FinancialInstitution = Vorkasse,

		/// <summary>Cash on delivery.</summary>
		[Description(@"Nachnahme")]
		Cash = Nachnahme,

		/// <summary>The manual payment (e.g. a card payment taken by the seller), needing no data of its own.</summary>
		[Description(@"Manuelle Zahlung")]
		CreditCard = Manuell
	}
}
