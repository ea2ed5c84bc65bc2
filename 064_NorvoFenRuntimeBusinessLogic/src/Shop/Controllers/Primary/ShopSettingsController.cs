namespace NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary
{
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.Shop.Infrastructure;
	using NorvoFen.RuntimeBusinessLogic.Shop.LocalStorage;
	using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;

	public class ShopSettingsController
	{
		internal const string Table = @"ShopSettings";

		private readonly ShopContext _context;

		public ShopSettingsController(ShopContext context)
		{
			_context = context;
		}

		/// <summary>Whether the project has its online shop switched on; switching it on once is remembered.</summary>
		public bool WantOnlineShop
		{
			get => getCoreModel().WantOnlineShop;
			set
			{
				var model = getCoreModel();
				model.WantOnlineShop = value;
				model.WasEverEnabled |= value;
				Store(model);
			}
		}

		public bool WantOnlineShopAttributes => getCoreModel().WantOnlineShopAttributes;

		public bool WasEverEnabled => getCoreModel().WasEverEnabled;

		/// <summary>A shop with no secondary legal entities is the simple shop.</summary>
		public bool CalculatedUseSimpleOnlineShop => new ShopLegalEntityController(_context).GetAll().Count <= 1;

		public ShopEnrichedSettingsModel GetSettings()
		{
			return new ShopEnrichedSettingsModel(getCoreModel());
		}

		public void Store(ShopSettingsModel model)
		{
			using (var db = ShopDatabase.Open(_context))
			{
				db.Store(Table, model, model.Id, id => model.Id = id);
			}
		}

		private ShopSettingsModel getCoreModel()
		{
			using (var db = ShopDatabase.Open(_context))
			{
				return db.GetAll<ShopSettingsModel>(Table).FirstOrDefault() ?? new ShopSettingsModel();
			}
		}
	}
}
