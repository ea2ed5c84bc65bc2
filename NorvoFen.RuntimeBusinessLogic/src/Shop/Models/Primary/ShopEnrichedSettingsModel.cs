namespace NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary
{
	/// <summary>The stored shop settings as read for editing.</summary>
	public class ShopEnrichedSettingsModel
	{
		public ShopEnrichedSettingsModel(ShopSettingsModel coreModel)
		{
			CoreModel = coreModel;
		}

		public ShopSettingsModel CoreModel { get; }

		/// <summary>A shop with one legal entity: its settings dialog edits that entity too.</summary>
		public bool IsSimpleShopMode { get; set; }

		/// <summary>The one legal entity of a simple shop; null otherwise.</summary>
		public ShopLegalEntityModel SimpleModeLegalEntity { get; set; }
	}
}
