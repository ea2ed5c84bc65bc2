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
	}
}
