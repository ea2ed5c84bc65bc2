/*
 * Reads and writes shop texts in the ShopTexts table with plain SQL, one row per key and language
 * code, not as JSON. Reading lists every key that ShopTextModel.GetAllInfos returns, filled from
 * the stored rows. Storing replaces all rows of one key.
 */
namespace NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary
{
	using System.Collections.Generic;
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.Shop.Infrastructure;
	using NorvoFen.RuntimeBusinessLogic.Shop.LocalStorage;
	using NorvoFen.RuntimeBusinessLogic.Shop.Models.Primary;

	/// <summary>The texts of the online shop, stored per key and language (a language without stored text has the default).</summary>
	public class ShopTextController
	{
		private readonly ShopContext _context;

		public ShopTextController(ShopContext context)
		{
			_context = context;
		}

		public List<ShopTextModel> GetAll()
		{
			List<object[]> rows;
			using (var db = ShopDatabase.Open(_context))
			{
				// All rows are read in a single query and matched to keys in memory after the
				// connection is closed.
				rows = db.Query(@"SELECT [Key], [LanguageCode], [Value] FROM [ShopTexts]");
			}
			// A key with no stored row still appears, with no values set; rows whose key
			// GetAllInfos does not return are dropped.
			return ShopTextModel.GetAllInfos().Select(info =>
			{
				var text = new ShopTextModel { Key = info.Key };
				foreach (var row in rows.Where(r => (string)r[0] == info.Key))
				{
					text.GetLanguage((string)row[1], _context).Value = row[2] as string;
				}
				return text;
			}).ToList();
		}

		public void Store(ShopTextModel model)
		{
			using (var db = ShopDatabase.Open(_context))
			{
				db.Execute(@"DELETE FROM [ShopTexts] WHERE [Key]=@p0", model.Key);
				// Only languages with a non-empty value get a row.
				foreach (var language in model.Languages.Where(l => !string.IsNullOrEmpty(l.Value)))
				{
					db.Execute(@"INSERT INTO [ShopTexts] ([Key], [LanguageCode], [Value]) VALUES (@p0, @p1, @p2)", model.Key, language.LanguageCode, language.Value);
				}
				// Marked dirty once, since Execute alone does not mark the table.
				db.SetDirty(@"ShopTexts");
			}
		}
	}
}
