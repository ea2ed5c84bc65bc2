namespace NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary
{
	using NorvoFen.RuntimeBusinessLogic.Shop.Models.Helper;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>One step of a shipment cost set: from an order value (or weight) of Value on, the shipping costs Amount.</summary>
	public class ShopShipmentCostModel
	{
		public int? Id { get; set; }
		public int ShipmentCostSetId { get; set; }
		public ShopShipmentCostKind Kind { get; set; }
		public string Name { get; set; }
		public decimal Value { get; set; }
		public decimal Amount { get; set; }
		public bool IsActive { get; set; }

		/// <summary>A new, active step of the given kind in the set.</summary>
		public ShopShipmentCostModel Initialize(ShopShipmentCostKind kind, ShopShipmentCostSetModel set, WebProject project)
		{
			Kind = kind;
			ShipmentCostSetId = set.Id.GetValueOrDefault();
			IsActive = true;
			return this;
		}
	}
}
