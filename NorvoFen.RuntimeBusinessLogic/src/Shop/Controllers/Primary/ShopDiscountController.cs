/*
 * Lists, stores and deletes shop discounts in the ShopDiscounts table, each call on its own
 * database connection.
 */
namespace NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary
{
	using System.Collections.Generic;
	using NorvoFen.RuntimeBusinessLogic.Shop.Infrastructure;
	using NorvoFen.RuntimeBusinessLogic.Shop.LocalStorage;
	using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;

	public class ShopDiscountController
	{
		internal const string Table = @"ShopDiscounts";

		private readonly ShopContext _context;

		public ShopDiscountController(ShopContext context)
		{
			_context = context;
		}

		public List<ShopDiscountModel> GetAll()
		{
			using (var db = ShopDatabase.Open(_context))
			{
				return db.GetAll<ShopDiscountModel>(Table);
			}
		}

		public void Store(ShopDiscountModel model)
		{
			using (var db = ShopDatabase.Open(_context))
			{
				// The setter lets the store write an id back into a new discount.
				db.Store(Table, model, model.Id, id => model.Id = id);
			}
		}

		public void Delete(ShopDiscountModel model)
		{
			using (var db = ShopDatabase.Open(_context))
			{
				// A discount without an id is deleted by id 0.
				db.Delete(Table, model.Id.GetValueOrDefault());
			}
		}
	}
}
