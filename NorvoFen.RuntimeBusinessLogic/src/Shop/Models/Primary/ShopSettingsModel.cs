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
		/// <summary>How the invoice as PDF reaches the buyer: "manual-backend" or "auto-attachment".</summary>
		public string ShopPdfInvoice { get; set; }

		/// <summary>The logo printed on invoices: an image asset by its object id.</summary>
		public string ShopInvoiceLogoImage { get; set; }

		/// <summary>The key by which the shop's online part calls the program's server interface.</summary>
		public string ServerApiKey { get; set; }
		public int ShopInvoiceNumberOffset { get; set; }
		public bool ShowHelpMenu { get; set; }
		public bool UseStockManagement { get; set; }
		public bool AllowOrdersWithZeroInStock { get; set; }
	}
}
