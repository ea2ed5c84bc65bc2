namespace NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary
{
	/// <summary>The settings of a project's shop (one per shop).</summary>
	public class ShopSettingsModel
	{
		public int? Id { get; set; }
		public bool WantOnlineShop { get; set; }
		public bool WantOnlineShopAttributes { get; set; }
		public bool WasEverEnabled { get; set; }
		public string ShopName { get; set; }
		public string EMailAddress { get; set; }
		public string OwnerPostalAddressSingleLine { get; set; }
		public string OwnerPostalAddressMultiLine { get; set; }
		public string BackendPassword { get; set; }
		public string ReCaptchaWebsiteKey { get; set; }
		public string ReCaptchaSecretKey { get; set; }
		public bool ShopPdfInvoice { get; set; }
		public int ShopInvoiceNumberOffset { get; set; }
		public bool ShowHelpMenu { get; set; }
		public bool UseStockManagement { get; set; }
		public bool AllowOrdersWithZeroInStock { get; set; }
	}
}
