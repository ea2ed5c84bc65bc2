namespace NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary
{
	using System;
	using System.Globalization;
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
		public bool CalculatedUseSimpleOnlineShop => new ShopLegalEntityController(_context).GetAll().Length <= 1;

		/// <summary>
		/// The settings for editing; a simple shop brings its one legal entity along (a new one if the
		/// shop has none yet). The shop's colors come from the project's layout, not from here, so
		/// <paramref name="loadColors"/> reads nothing more.
		/// </summary>
		public ShopEnrichedSettingsModel GetSettings(bool loadColors = false)
		{
			var settings = new ShopEnrichedSettingsModel(getCoreModel())
			{
				IsSimpleShopMode = CalculatedUseSimpleOnlineShop
			};
			if (settings.IsSimpleShopMode)
			{
				settings.SimpleModeLegalEntity = new ShopLegalEntityController(_context).GetDefaultEntity() ??
					new ShopLegalEntityModel().Initialize(_context);
			}
			return settings;
		}

		/// <summary>The language codes a legal entity can have (two-letter ISO codes), sorted.</summary>
		public string[] GetAllLanguageCodes()
		{
			return CultureInfo.GetCultures(CultureTypes.NeutralCultures)
				.Select(c => c.TwoLetterISOLanguageName)
				.Where(c => c.Length == 2)
				.Distinct(StringComparer.OrdinalIgnoreCase)
				.OrderBy(c => c, StringComparer.OrdinalIgnoreCase)
				.ToArray();
		}

		/// <summary>Gives the shop a new key by which its online part calls the program's server interface.</summary>
		public string GenerateNewServerApiKey()
		{
			var model = getCoreModel();
			model.ServerApiKey = Guid.NewGuid().ToString(@"N");
			Store(model);
			return model.ServerApiKey;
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
