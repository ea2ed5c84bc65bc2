/*
 * Reads and writes the shop's option values in the ShopOptionValues table, with catalog defaults
 * for missing ones. Every read opens the database and loads the whole table into a dictionary
 * ignoring key case; Store opens it again, deletes or writes one row and marks the table dirty.
 */
namespace NorvoFen.RuntimeBusinessLogic.Shop.Models.OptionValues
{
	using System.Collections.Generic;
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.Shop.Infrastructure;
	using NorvoFen.RuntimeBusinessLogic.Shop.LocalStorage;
	using NorvoFen.RuntimeBusinessLogic.Shop.ViewModels;

	/// <summary>The shop's option values, stored by key (an option without stored value has its default).</summary>
	public class ShopOptionValueController
	{
		private readonly ShopContext _context;

		public ShopOptionValueController(ShopContext context)
		{
			_context = context;
		}

		/// <summary>Every option of the catalog with its stored value.</summary>
		public List<ShopOptionValueViewModel> GetAllOptionValues()
		{
			var stored = getStored();
			// Lists catalog options only, in catalog order; Value stays null without a stored row,
			// so the raw stored value is shown, not the default.
			return ShopOptionValueCatalog.GetAll()
				.Select(info => new ShopOptionValueViewModel(new ShopOptionValueModel
				{
					Key = info.Key,
					Value = stored.TryGetValue(info.Key, out var value) ? value : null
				}))
				.ToList();
		}

		/// <summary>The option's value: the stored one, else its default.</summary>
		public string GetValue(string key)
		{
			// A stored null counts as missing: "email-smtp-port" without a row gives "587".
			return getStored().TryGetValue(key, out var value) && value != null ? value : ShopOptionValueCatalog.Get(key)?.DefaultValue;
		}

		public void Store(ShopOptionValueModel model)
		{
			using (var db = ShopDatabase.Open(_context))
			{
				// Deleting lets GetValue fall back to the default; INSERT OR REPLACE overwrites an
				// existing row only if Key is unique.
				if (model.Value == null)
				{
					db.Execute(@"DELETE FROM [ShopOptionValues] WHERE [Key]=@p0", model.Key);
				}
				else
				{
					db.Execute(@"INSERT OR REPLACE INTO [ShopOptionValues] ([Key], [Value]) VALUES (@p0, @p1)", model.Key, model.Value);
				}
				db.SetDirty(@"ShopOptionValues");
			}
		}

		private Dictionary<string, string> getStored()
		{
			using (var db = ShopDatabase.Open(_context))
			{
				return db.Query(@"SELECT [Key], [Value] FROM [ShopOptionValues]")
					.ToDictionary(r => (string)r[0], r => r[1] as string, System.StringComparer.OrdinalIgnoreCase);
			}
		}
	}
}
