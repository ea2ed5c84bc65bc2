namespace NorvoFen.RuntimeBusinessLogic.Shop.Models.Helper
{
	using System.ComponentModel;

	/// <summary>The kinds of payment a legal entity of the shop offers; one method of each kind at most.</summary>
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
		CreditCardStripe
	}
}
