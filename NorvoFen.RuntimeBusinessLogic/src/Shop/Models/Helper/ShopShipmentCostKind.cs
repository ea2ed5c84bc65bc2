namespace NorvoFen.RuntimeBusinessLogic.Shop.Models.Helper
{
	/// <summary>Whether a shipment cost applies from an order value or from an order weight on.</summary>
	public enum ShopShipmentCostKind
	{
		PriceBased,
		WeightBased
	}
}
