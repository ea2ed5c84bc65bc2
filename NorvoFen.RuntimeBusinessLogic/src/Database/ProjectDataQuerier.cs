namespace NorvoFen.RuntimeBusinessLogic.Database
{
	using System.Collections.Generic;
	using System.Data;
	using System.IO;
	using EltaTor.Data.Base;
	using EltaTor.Data.Caching;
	using Mono.Data.Sqlite;
	using NorvoFen.Data.Common;

	/// <summary>
	/// The querier of a project's database: a SQLite file. The program's own SQL is handed on in
	/// SQLite's dialect (<see cref="SqlDialectTranslator"/>); the business layer's SQL takes its
	/// values as parameters (the overloads with a parameter dictionary).
	/// </summary>
	public class ProjectDataQuerier : AdoNetQuerier
	{
		public const string SchemaResourceName = @"NorvoFen.RuntimeBusinessLogic.Database.ProjectDatabaseSchema.sql";

		public ProjectDataQuerier(string databaseFilePath, DataCacheManager cacheManager)
			: base(SqliteFactory.Instance, MakeConnectionString(databaseFilePath), cacheManager)
		{
			DatabaseFilePath = databaseFilePath;
		}

		public string DatabaseFilePath { get; }

		public static string MakeConnectionString(string databaseFilePath)
		{
			// The program reads and writes from several threads; a busy file is waited for.
			return new SqliteConnectionStringBuilder { DataSource = databaseFilePath, Version = 3, DefaultTimeout = 30 }.ConnectionString;
		}

		/// <summary>Creates a new database file with the project's tables.</summary>
		public static void CreateDatabase(string databaseFilePath)
		{
			SqliteConnection.CreateFile(databaseFilePath);

			string schema;
			using (var stream = typeof(ProjectDataQuerier).Assembly.GetManifestResourceStream(SchemaResourceName))
			using (var reader = new StreamReader(stream))
			{
				schema = reader.ReadToEnd();
			}

			using (var connection = new SqliteConnection(MakeConnectionString(databaseFilePath)))
			{
				connection.Open();
				using (var command = connection.CreateCommand())
				{
					command.CommandText = schema;
					command.ExecuteNonQuery();
				}
			}
		}

		protected override string PrepareSql(string sql)
		{
			return SqlDialectTranslator.Translate(sql);
		}

		public int ExecuteNonQuery(string sql, DataCacheInformation cacheInformation, IDictionary<string, object> parameters)
		{
			int result;
			using (var connection = open())
			using (var command = createCommand(connection, sql, parameters))
			{
				result = DataLockGuard.Run(() => command.ExecuteNonQuery());
			}

			invalidate(cacheInformation);
			return result;
		}

		/// <summary>Runs an INSERT and returns the ID the new row got.</summary>
		public long ExecuteInsert(string sql, DataCacheInformation cacheInformation, IDictionary<string, object> parameters)
		{
			long id;
			using (var connection = open())
			{
				using (var command = createCommand(connection, sql, parameters))
				{
					DataLockGuard.Run(() => command.ExecuteNonQuery());
				}

				using (var command = connection.CreateCommand())
				{
					command.CommandText = @"SELECT last_insert_rowid()";
					id = (long) command.ExecuteScalar();
				}
			}

			invalidate(cacheInformation);
			return id;
		}

		/// <summary>A read with parameters; not cached, as the cache knows the SQL text only.</summary>
		public DataTable ExecuteTable(string sql, IDictionary<string, object> parameters)
		{
			using (var connection = open())
			using (var command = createCommand(connection, sql, parameters))
			using (var adapter = new SqliteDataAdapter(command))
			{
				var table = new DataTable();
				adapter.Fill(table);
				return table;
			}
		}

		public object ExecuteScalar(string sql, IDictionary<string, object> parameters)
		{
			using (var connection = open())
			using (var command = createCommand(connection, sql, parameters))
			{
				return command.ExecuteScalar();
			}
		}

		private SqliteConnection open()
		{
			var connection = new SqliteConnection(MakeConnectionString(DatabaseFilePath));
			connection.Open();
			return connection;
		}

		private SqliteCommand createCommand(SqliteConnection connection, string sql, IDictionary<string, object> parameters)
		{
			var command = connection.CreateCommand();
			command.CommandText = PrepareSql(sql);
			if (parameters != null)
			{
				foreach (var pair in parameters)
				{
					command.Parameters.AddWithValue(pair.Key, pair.Value ?? System.DBNull.Value);
				}
			}

			return command;
		}

		private void invalidate(DataCacheInformation cacheInformation)
		{
			if (CacheManager == null || CacheManager.IsDisposed)
			{
				return;
			}

			var names = cacheInformation?.RelatedObjectNames;
			var result = names != null && names.Count > 0
				? CacheManager.InvalidateData(names)
				: CacheManager.InvalidateData();
			result.CheckCallNotifications();
		}
	}
}
