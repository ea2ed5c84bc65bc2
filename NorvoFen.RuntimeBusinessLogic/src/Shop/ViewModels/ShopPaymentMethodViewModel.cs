namespace NorvoFen.RuntimeBusinessLogic.Shop.ViewModels
{
	using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;

	/// <summary>A row of the payment methods grid (name, amount, active).</summary>
	public class ShopPaymentMethodViewModel
	{
		public ShopPaymentMethodViewModel(ShopPaymentMethodModel model)
		{
			Model = model;
		}

		public ShopPaymentMethodModel Model { get; }

		public string Name => Model.Name;
		public decimal Amount => Model.Amount;
		public bool IsActive => Model.IsActive;
	}
}
