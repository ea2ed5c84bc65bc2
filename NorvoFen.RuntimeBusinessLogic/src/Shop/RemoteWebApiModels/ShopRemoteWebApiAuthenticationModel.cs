namespace NorvoFen.RuntimeBusinessLogic.Shop.RemoteWebApiModels
{
	/// <summary>The answer of the online shop to a sign-on: where its dashboard and its stock management are, signed on.</summary>
	public class ShopRemoteWebApiAuthenticationModel
	{
		public string DashboardUrl { get; set; }
		public string StockManagementOverviewUrl { get; set; }
	}
}
