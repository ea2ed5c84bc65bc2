namespace NorvoFen.RuntimeBusinessLogic.Shop.Models.Helper
{
	/// <summary>Whether an amount (a fee, a discount) is an absolute amount in the currency or a percentage.</summary>
	public enum ShopAmountMode
	{
		Amount,
		Percentage
	}
}
