namespace NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary
{
	using System.Collections.Generic;
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.Shop.Infrastructure;
	using NorvoFen.RuntimeBusinessLogic.Shop.LocalStorage;
	using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;

	public class ShopLegalEntityController
	{
		internal const string Table = @"ShopLegalEntities";

		private readonly ShopContext _context;

		public ShopLegalEntityController(ShopContext context)
		{
			_context = context;
		}

		/// <summary>The legal entity with its payment methods; null if there is none with this id.</summary>
		public ShopLegalEntityModel GetLegalEntityById(int id)
		{
			return GetAll().FirstOrDefault(e => e.Id == id);
		}

		/// <summary>The first legal entity of the shop (the only one in a simple shop).</summary>
		public ShopLegalEntityModel GetDefaultEntity()
		{
			return GetAll().FirstOrDefault();
		}

		public List<ShopLegalEntityModel> GetAll()
		{
			using (var db = ShopDatabase.Open(_context))
			{
				var entities = db.GetAll<ShopLegalEntityModel>(Table);
				var methods = db.GetAll<ShopPaymentMethodModel>(ShopPaymentMethodController.Table);
				foreach (var entity in entities)
				{
					entity.PaymentMethods = methods.Where(m => m.LegalEntityId == entity.Id).ToList();
					entity.PaymentMethods.ForEach(m => m.LegalEntity = entity);
				}
				return entities;
			}
		}

		public void Store(ShopLegalEntityModel model)
		{
			using (var db = ShopDatabase.Open(_context))
			{
				db.Store(Table, model, model.Id, id => model.Id = id);
			}
		}
	}
}
