/*
 * Keeps shipment cost models in the ShopShipmentCosts table, stored as JSON per id; each call
 * opens its own ShopDatabase.
 */
namespace NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary
{
	using NorvoFen.RuntimeBusinessLogic.Shop.Infrastructure;
	using NorvoFen.RuntimeBusinessLogic.Shop.LocalStorage;
	using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;

	public class ShopShipmentCostController
	{
		internal const string Table = @"ShopShipmentCosts";

		private readonly ShopContext _context;

		public ShopShipmentCostController(ShopContext context)
		{
			_context = context;
		}

		public void Store(ShopShipmentCostModel model)
		{
			using (var db = ShopDatabase.Open(_context))
			{
				// Inserting sets model.Id through the callback, so a second Store of the same
				// object updates the row rather than adding one.
				db.Store(Table, model, model.Id, id => model.Id = id);
			}
		}

		public void Delete(ShopShipmentCostModel model)
		{
			using (var db = ShopDatabase.Open(_context))
			{
				// An unsaved model (null id) deletes under id 0, which matches no row.
				db.Delete(Table, model.Id.GetValueOrDefault());
			}
		}
	}
}
