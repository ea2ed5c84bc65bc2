namespace NorvoFen.RuntimeBusinessLogic.Shop.LocalStorage
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using Mono.Data.Sqlite;
	using Newtonsoft.Json;
	using NorvoFen.RuntimeBusinessLogic.Database;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
	using NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary;
	using NorvoFen.RuntimeBusinessLogic.Shop.Infrastructure;
	using NorvoFen.RuntimeBusinessLogic.Shop.Rendering;

	/// <summary>
	/// The shop database of a project (shop.db): one table per kind of model, each row the model as JSON
	/// under its id; the assignment of articles to categories in a table of its own.
	/// </summary>
	internal sealed class ShopDatabase : IDisposable
	{
		private const string Schema = @"
CREATE TABLE IF NOT EXISTS [ShopCategories] ([Id] INTEGER PRIMARY KEY AUTOINCREMENT, [Data] TEXT NOT NULL);
CREATE TABLE IF NOT EXISTS [ShopArticles] ([Id] INTEGER PRIMARY KEY AUTOINCREMENT, [Data] TEXT NOT NULL);
CREATE TABLE IF NOT EXISTS [ShopArticlesCategories] ([Id] INTEGER PRIMARY KEY AUTOINCREMENT, [ArticleId] INTEGER NOT NULL, [CategoryId] INTEGER NOT NULL, [OrderPosition] INTEGER NOT NULL DEFAULT 0, UNIQUE ([ArticleId], [CategoryId]));
CREATE TABLE IF NOT EXISTS [ShopLegalEntities] ([Id] INTEGER PRIMARY KEY AUTOINCREMENT, [Data] TEXT NOT NULL);
CREATE TABLE IF NOT EXISTS [ShopPaymentMethods] ([Id] INTEGER PRIMARY KEY AUTOINCREMENT, [Data] TEXT NOT NULL);
CREATE TABLE IF NOT EXISTS [ShopSettings] ([Id] INTEGER PRIMARY KEY AUTOINCREMENT, [Data] TEXT NOT NULL);
CREATE TABLE IF NOT EXISTS [ShopDiscounts] ([Id] INTEGER PRIMARY KEY AUTOINCREMENT, [Data] TEXT NOT NULL);
CREATE TABLE IF NOT EXISTS [ShopShipmentCostSets] ([Id] INTEGER PRIMARY KEY AUTOINCREMENT, [Data] TEXT NOT NULL);
CREATE TABLE IF NOT EXISTS [ShopShipmentCosts] ([Id] INTEGER PRIMARY KEY AUTOINCREMENT, [Data] TEXT NOT NULL);
CREATE TABLE IF NOT EXISTS [ShopArticleAttributeSets] ([Id] INTEGER PRIMARY KEY AUTOINCREMENT, [Data] TEXT NOT NULL);
CREATE TABLE IF NOT EXISTS [ShopArticleAttributes] ([Id] INTEGER PRIMARY KEY AUTOINCREMENT, [Data] TEXT NOT NULL);
CREATE TABLE IF NOT EXISTS [ShopChildIds] ([Id] INTEGER PRIMARY KEY AUTOINCREMENT, [Dummy] INTEGER);
CREATE TABLE IF NOT EXISTS [ShopOptionValues] ([Key] TEXT PRIMARY KEY, [Value] TEXT);
CREATE TABLE IF NOT EXISTS [ShopTexts] ([Key] TEXT NOT NULL, [LanguageCode] TEXT NOT NULL, [Value] TEXT, PRIMARY KEY ([Key], [LanguageCode]));
CREATE TABLE IF NOT EXISTS [ShopDirtyItems] ([Flavor] TEXT NOT NULL, [Item] TEXT NOT NULL, [Message] TEXT, [Date] TEXT, PRIMARY KEY ([Flavor], [Item]));";

		private readonly string _path;
		private readonly ShopContext _context;
		private SqliteConnection _connection;
		private bool _inMemory;

		private ShopDatabase(string path, ShopContext context)
		{
			_path = path;
			_context = context;
		}

		/// <summary>
		/// A shop that was never written to has no shop.db (the main program takes an existing file for a
		/// shop filled before): it is read from an empty database in memory, and the first write creates the file.
		/// </summary>
		public static ShopDatabase Open(ShopContext context)
		{
			var db = new ShopDatabase(new ShopLocalStorageController(context).GetDbFilePath().FullName, context);
			db.connect(!File.Exists(db._path));
			return db;
		}

		private void connect(bool inMemory)
		{
			_connection?.Dispose();
			_inMemory = inMemory;
			_connection = new SqliteConnection(ProjectDataQuerier.MakeConnectionString(inMemory ? @":memory:" : _path));
			_connection.Open();
			using (var command = createCommand(Schema, new object[0]))
			{
				command.ExecuteNonQuery();
			}
		}

		public void Dispose()
		{
			_connection.Dispose();
		}

		public int Execute(string sql, params object[] values)
		{
			if (_inMemory)
			{
				connect(false);
			}
			using (var command = createCommand(sql, values))
			{
				return command.ExecuteNonQuery();
			}
		}

		public List<object[]> Query(string sql, params object[] values)
		{
			var result = new List<object[]>();
			using (var command = createCommand(sql, values))
			using (var reader = command.ExecuteReader())
			{
				while (reader.Read())
				{
					var row = new object[reader.FieldCount];
					reader.GetValues(row);
					result.Add(row);
				}
			}
			return result;
		}

		public T Get<T>(string table, int id) where T : class
		{
			var rows = Query($@"SELECT [Data] FROM [{table}] WHERE [Id]=@p0", id);
			return rows.Count == 0 ? null : JsonConvert.DeserializeObject<T>((string)rows[0][0]);
		}

		public List<T> GetAll<T>(string table)
		{
			var result = new List<T>();
			foreach (var row in Query($@"SELECT [Data] FROM [{table}] ORDER BY [Id]"))
			{
				result.Add(JsonConvert.DeserializeObject<T>((string)row[0]));
			}
			return result;
		}

		/// <summary>Inserts a model without id (and hands the new id to <paramref name="setId"/>) or replaces the stored one.</summary>
		public void Store<T>(string table, T model, int? id, Action<int> setId)
		{
			if (id == null)
			{
				Execute($@"INSERT INTO [{table}] ([Data]) VALUES ('{{}}')");
				id = (int)(long)Query(@"SELECT last_insert_rowid()")[0][0];
				setId(id.Value);
			}
			Execute($@"UPDATE [{table}] SET [Data]=@p0 WHERE [Id]=@p1", JsonConvert.SerializeObject(model), id.Value);
			SetDirty(table);
		}

		/// <summary>A new id for a part kept inside another model (an article's variants, options, pictures).</summary>
		public int NextChildId()
		{
			Execute(@"INSERT INTO [ShopChildIds] ([Dummy]) VALUES (0)");
			return (int)(long)Query(@"SELECT last_insert_rowid()")[0][0];
		}

		public void Delete(string table, int id)
		{
			Execute($@"DELETE FROM [{table}] WHERE [Id]=@p0", id);
			SetDirty(table);
		}

		/// <summary>
		/// A model stored or deleted (or a table written directly: texts, options, the articles' places in categories): the
		/// next build of a switched-on shop writes its data (or settings) files again.
		/// </summary>
		public void SetDirty(string table)
		{
			new ShopDirtyController(_context, false).SetDirty(OutputFlavor.Output, true,
				table == ShopSettingsController.Table ? ShopDirtyItem.SettingsImport : ShopDirtyItem.BackDataImport, table);
		}

		private SqliteCommand createCommand(string sql, object[] values)
		{
			var command = _connection.CreateCommand();
			command.CommandText = sql;
			for (var i = 0; i < values.Length; i++)
			{
				command.Parameters.AddWithValue(@"@p" + i, values[i]);
			}
			return command;
		}
	}
}
