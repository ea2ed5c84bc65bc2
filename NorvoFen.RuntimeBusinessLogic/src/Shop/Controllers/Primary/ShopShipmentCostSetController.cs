/*
 * Reads, stores and deletes shipment cost sets. A set links to its shipment costs, held in their
 * own table, through their ShipmentCostSetId, and to a legal entity through its LegalEntityId.
 * Reading puts the set together with both. Deleting removes the costs before the set. The country
 * lookup lets one legal entity's sets avoid sharing a country.
 */
namespace NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary
{
	using System.Collections.Generic;
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.Shop.Infrastructure;
	using NorvoFen.RuntimeBusinessLogic.Shop.LocalStorage;
	using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;

	public class ShopShipmentCostSetController
	{
		internal const string Table = @"ShopShipmentCostSets";

		private readonly ShopContext _context;

		public ShopShipmentCostSetController(ShopContext context)
		{
			_context = context;
		}

		/// <summary>The set with its legal entity and shipment costs; null if there is none with this id.</summary>
		public ShopShipmentCostSetModel GetById(int id)
		{
			ShopShipmentCostSetModel set;
			using (var db = ShopDatabase.Open(_context))
			{
				set = db.Get<ShopShipmentCostSetModel>(Table, id);
				if (set == null) return null;
				// The costs come from scanning every stored cost and keeping those whose
				// ShipmentCostSetId matches, in id order because GetAll sorts by Id.
				set.ShipmentCosts = db.GetAll<ShopShipmentCostModel>(ShopShipmentCostController.Table).Where(c => c.ShipmentCostSetId == id).ToList();
			}
			// Done after the using block, so this database is closed before the legal entity is
			// looked up.
			set.LegalEntity = new ShopLegalEntityController(_context).GetLegalEntityById(set.LegalEntityId);
			return set;
		}

		public void Store(ShopShipmentCostSetModel model)
		{
			// The attached entity's id wins; with no entity, or one not yet stored (null id), the
			// LegalEntityId already on the model is kept.
			model.LegalEntityId = model.LegalEntity?.Id ?? model.LegalEntityId;
			using (var db = ShopDatabase.Open(_context))
			{
				db.Store(Table, model, model.Id, id => model.Id = id);
			}
		}

		/// <summary>Deletes the set with its shipment costs.</summary>
		public void Delete(ShopShipmentCostSetModel model)
		{
			var id = model.Id.GetValueOrDefault();
			using (var db = ShopDatabase.Open(_context))
			{
				// Costs go first, each deleted by its own id, then the set itself.
				foreach (var cost in db.GetAll<ShopShipmentCostModel>(ShopShipmentCostController.Table).Where(c => c.ShipmentCostSetId == id))
				{
					db.Delete(ShopShipmentCostController.Table, cost.Id.GetValueOrDefault());
				}
				db.Delete(Table, id);
			}
		}

		/// <summary>The countries the legal entity's other sets already serve (a country belongs to one set only).</summary>
		public string[] GetAllUsedCountryCodes(ShopLegalEntityModel legalEntity, int exceptSetId)
		{
			using (var db = ShopDatabase.Open(_context))
			{
				// Sets of the same legal entity other than exceptSetId (the set being edited) give
				// their codes; a set with no list gives none, and duplicates are dropped. A legal
				// entity without id compares as 0.
				return db.GetAll<ShopShipmentCostSetModel>(Table)
					.Where(s => s.LegalEntityId == legalEntity.Id.GetValueOrDefault() && s.Id != exceptSetId)
					.SelectMany(s => s.CountryCodes ?? new List<string>())
					.Distinct()
					.ToArray();
			}
		}
	}
}
