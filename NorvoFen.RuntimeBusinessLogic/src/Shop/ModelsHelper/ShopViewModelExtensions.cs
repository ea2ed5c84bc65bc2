/*
 * Wraps payment method, legal entity, voucher and shipment cost models in their view models, so
 * that the editor's lists can call ToViewModel on each item.
 */
namespace NorvoFen.RuntimeBusinessLogic.Shop.ModelsHelper
{
	using NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary;
	using NorvoFen.RuntimeBusinessLogic.Shop.Infrastructure;
	using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;
	using NorvoFen.RuntimeBusinessLogic.Shop.ViewModels;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	public static class ShopViewModelExtensions
	{
		public static ShopPaymentMethodViewModel ToViewModel(this ShopPaymentMethodModel model, ShopContext context)
		{
			return new ShopPaymentMethodViewModel(model);
		}

		public static ShopLegalEntityViewModel ToViewModel(this ShopLegalEntityModel model, ShopContext context)
		{
			return new ShopLegalEntityViewModel(model);
		}

		public static ShopDiscountViewModel ToViewModel(this ShopDiscountModel model, ShopContext context)
		{
			// The only conversion here that reads more data: it looks up the default legal entity
			// anew on each call and hands it to the voucher's view model.
			return new ShopDiscountViewModel(model, new ShopLegalEntityController(context).GetDefaultEntity());
		}
	
		/// <summary>
		/// Takes the web project rather than a shop context.
		/// </summary>
		public static ShopShipmentCostViewModel ToViewModel(this ShopShipmentCostModel model, WebProject project)
		{
			return new ShopShipmentCostViewModel(model);
		}
	}
}
