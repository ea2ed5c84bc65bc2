namespace NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary
{
	using System.Collections.Generic;
	using Newtonsoft.Json;

	/// <summary>The shipment costs of a legal entity for some countries (or for all others).</summary>
	public class ShopShipmentCostSetModel
	{
		public int? Id { get; set; }
		public int LegalEntityId { get; set; }

		[JsonIgnore]
		public ShopLegalEntityModel LegalEntity { get; set; }

		public string Name { get; set; }
		public bool IsCatchAllCountries { get; set; }
		public bool IsActive { get; set; } = true;
		public int VatFactorToUse { get; set; }
		public List<string> CountryCodes { get; set; } = new List<string>();

		/// <summary>Kept in a table of their own; filled when the set is read.</summary>
		[JsonIgnore]
		public List<ShopShipmentCostModel> ShipmentCosts { get; set; }
	}
}
