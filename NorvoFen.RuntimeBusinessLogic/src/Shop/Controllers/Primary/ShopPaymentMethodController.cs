/*
 * Stores and deletes payment method models in the ShopPaymentMethods table, each kept as JSON
 * under its id, with a fresh ShopDatabase opened and closed for every call.
 */
namespace NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary
{
	using NorvoFen.RuntimeBusinessLogic.Shop.Infrastructure;
	using NorvoFen.RuntimeBusinessLogic.Shop.LocalStorage;
	using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;

	public class ShopPaymentMethodController
	{
		internal const string Table = @"ShopPaymentMethods";

		private readonly ShopContext _context;

		public ShopPaymentMethodController(ShopContext context)
		{
			_context = context;
		}

		public void Store(ShopPaymentMethodModel model)
		{
			using (var db = ShopDatabase.Open(_context))
			{
				// A model without id is inserted, and the new id is written back into model.Id by
				// the callback; one with an id has its stored JSON replaced.
				db.Store(Table, model, model.Id, id => model.Id = id);
			}
		}

		public void Delete(ShopPaymentMethodModel model)
		{
			using (var db = ShopDatabase.Open(_context))
			{
				// A model never stored has no id and deletes under 0, which AUTOINCREMENT ids
				// never take, so nothing is removed.
				db.Delete(Table, model.Id.GetValueOrDefault());
			}
		}
	}
}
