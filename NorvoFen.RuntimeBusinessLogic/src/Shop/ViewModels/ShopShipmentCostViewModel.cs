namespace NorvoFen.RuntimeBusinessLogic.Shop.ViewModels
{
	using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;

	/// <summary>A row of the shipment costs grid (name, from value, amount, active).</summary>
	public class ShopShipmentCostViewModel
	{
		public ShopShipmentCostViewModel(ShopShipmentCostModel model)
		{
			Model = model;
		}

		public ShopShipmentCostModel Model { get; }

		public string Name => Model.Name;
		public decimal Value => Model.Value;
		public decimal Amount => Model.Amount;
		public bool IsActive => Model.IsActive;
	}
}
