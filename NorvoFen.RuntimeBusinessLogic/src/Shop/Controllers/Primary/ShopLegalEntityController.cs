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

		public ShopLegalEntityModel[] GetAll()
		{
			using (var db = ShopDatabase.Open(_context))
			{
				var entities = db.GetAll<ShopLegalEntityModel>(Table);
				var methods = db.GetAll<ShopPaymentMethodModel>(ShopPaymentMethodController.Table);
				var sets = db.GetAll<ShopShipmentCostSetModel>(ShopShipmentCostSetController.Table);
				var costs = db.GetAll<ShopShipmentCostModel>(ShopShipmentCostController.Table);
				foreach (var entity in entities)
				{
					entity.PaymentMethods = methods.Where(m => m.LegalEntityId == entity.Id).ToList();
					entity.PaymentMethods.ForEach(m => m.LegalEntity = entity);
					entity.ShipmentCostSets = sets.Where(s => s.LegalEntityId == entity.Id).ToList();
					foreach (var set in entity.ShipmentCostSets)
					{
						set.LegalEntity = entity;
						set.ShipmentCosts = costs.Where(c => c.ShipmentCostSetId == set.Id).ToList();
					}
				}
				return entities.ToArray();
			}
		}

		/// <summary>Deletes the legal entity with its payment methods and shipment cost sets.</summary>
		public void Delete(ShopLegalEntityModel model)
		{
			var id = model.Id.GetValueOrDefault();
			using (var db = ShopDatabase.Open(_context))
			{
				foreach (var method in db.GetAll<ShopPaymentMethodModel>(ShopPaymentMethodController.Table).Where(m => m.LegalEntityId == id))
				{
					db.Delete(ShopPaymentMethodController.Table, method.Id.GetValueOrDefault());
				}
				var costs = db.GetAll<ShopShipmentCostModel>(ShopShipmentCostController.Table);
				foreach (var set in db.GetAll<ShopShipmentCostSetModel>(ShopShipmentCostSetController.Table).Where(s => s.LegalEntityId == id))
				{
					foreach (var cost in costs.Where(c => c.ShipmentCostSetId == set.Id))
					{
						db.Delete(ShopShipmentCostController.Table, cost.Id.GetValueOrDefault());
					}
					db.Delete(ShopShipmentCostSetController.Table, set.Id.GetValueOrDefault());
				}
				db.Delete(Table, id);
			}
		}

		/// <summary>
		/// Gives the shop its first legal entity if it has none, and each entity the number format and
		/// VAT rates it lacks, so that prices can be entered and shown.
		/// </summary>
		public void EnsureLegalEntitesSetUp()
		{
			var entities = GetAll();
			if (entities.Length == 0)
			{
				Store(new ShopLegalEntityModel().Initialize(_context));
				return;
			}

			foreach (var entity in entities)
			{
				if (entity.Complete()) Store(entity);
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
