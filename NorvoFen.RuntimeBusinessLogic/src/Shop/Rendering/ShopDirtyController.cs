namespace NorvoFen.RuntimeBusinessLogic.Shop.Rendering
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
	using NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary;
	using NorvoFen.RuntimeBusinessLogic.Shop.Infrastructure;
	using NorvoFen.RuntimeBusinessLogic.Shop.LocalStorage;

	/// <summary>What of the shop must be handed to the online shop again at the next build.</summary>
	public enum ShopDirtyItem
	{
		/// <summary>The shop's data (categories, articles, legal entities, ...) for the online shop's import.</summary>
		BackDataImport,

		/// <summary>The shop's settings for the online shop's import.</summary>
		SettingsImport
	}

	/// <summary>
	/// Remembers, per output, which parts of the shop changed since they were last built, with the
	/// reason; kept in the shop database, so that a change survives closing the project.
	/// </summary>
	public class ShopDirtyController
	{
		private readonly ShopContext _context;
		private readonly bool _evenIfShopIsOff;

		/// <param name="evenIfShopIsOff">Also for a project whose online shop is switched off (e.g. while switching it on or off).</param>
		public ShopDirtyController(ShopContext context, bool evenIfShopIsOff)
		{
			_context = context;
			_evenIfShopIsOff = evenIfShopIsOff;
		}

		/// <summary>Marks the item changed (or built) for the output.</summary>
		public void SetDirty(OutputFlavor flavor, bool dirty, ShopDirtyItem item, string message)
		{
			if (!_evenIfShopIsOff && !new ShopSettingsController(_context).WantOnlineShop) return;

			using (var db = ShopDatabase.Open(_context))
			{
				if (dirty)
				{
					db.Execute(@"INSERT OR REPLACE INTO [ShopDirtyItems] ([Flavor], [Item], [Message], [Date]) VALUES (@p0, @p1, @p2, @p3)",
						flavor.ToString(), item.ToString(), message, DateTime.Now.ToString(@"o", CultureInfo.InvariantCulture));
				}
				else
				{
					db.Execute(@"DELETE FROM [ShopDirtyItems] WHERE [Flavor]=@p0 AND [Item]=@p1", flavor.ToString(), item.ToString());
				}
			}
		}

		/// <summary>The items changed for the output since they were last built.</summary>
		public ShopDirtyItem[] GetDirtyItems(OutputFlavor flavor)
		{
			if (!_evenIfShopIsOff && !new ShopSettingsController(_context).WantOnlineShop) return new ShopDirtyItem[0];

			using (var db = ShopDatabase.Open(_context))
			{
				return db.Query(@"SELECT [Item] FROM [ShopDirtyItems] WHERE [Flavor]=@p0", flavor.ToString())
					.Select(r => Enum.TryParse((string)r[0], out ShopDirtyItem item) ? item : (ShopDirtyItem?)null)
					.Where(i => i != null)
					.Select(i => i.Value)
					.ToArray();
			}
		}

		public bool IsAnythingDirty(OutputFlavor flavor)
		{
			return GetDirtyItems(flavor).Length > 0;
		}
	}
}
