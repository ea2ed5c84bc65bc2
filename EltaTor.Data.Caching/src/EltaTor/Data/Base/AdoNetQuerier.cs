namespace EltaTor.Data.Base
{
	using System.Data;
	using System.Data.Common;
	using EltaTor.Data.Caching;

	/// <summary>
	/// Runs SQL through any ADO.NET provider. A read is answered from the cache when an earlier read
	/// of the same SQL is still there; a write removes the cached reads of the tables it names in its
	/// <see cref="DataCacheInformation"/> (all cached reads when it names none).
	/// </summary>
	public class AdoNetQuerier : IAdoNetQuerier
	{
		private readonly DbProviderFactory _factory;
		private readonly string _connectionString;

		public AdoNetQuerier(DbProviderFactory factory, string connectionString, DataCacheManager cacheManager)
		{
			_factory = factory;
			_connectionString = connectionString;
			CacheManager = cacheManager;
		}

		public DataCacheManager CacheManager { get; private set; }

		public DataTable ExecuteTable(string sql, DataCacheInformation cacheInformation = null)
		{
			var useCache = CacheManager != null && CacheManager.CheckWantCache(cacheInformation);
			if (useCache && CacheManager.GetDataTable(out DataTable cached, sql))
			{
				return cached;
			}

			DataTable table = null;
			AdoNetSimpleDatabaseProtector.Protect(() =>
			{
				using (var connection = openConnection())
				using (var command = createCommand(connection, sql))
				using (var adapter = _factory.CreateDataAdapter())
				{
					adapter.SelectCommand = command;
					table = new DataTable();
					adapter.Fill(table);
				}
			}, protectorInformation(sql));

			if (useCache)
			{
				// The caller gets its own table; the cache keeps a copy.
				CacheManager.SetDataTable(sql, table.Copy(), cacheInformation?.RelatedObjectNames);
			}

			return table;
		}

		public int ExecuteNonQuery(string sql, DataCacheInformation cacheInformation = null)
		{
			var result = 0;
			AdoNetSimpleDatabaseProtector.Protect(() =>
			{
				using (var connection = openConnection())
				using (var command = createCommand(connection, sql))
				{
					result = command.ExecuteNonQuery();
				}
			}, protectorInformation(sql));

			if (CacheManager != null && !CacheManager.IsDisposed)
			{
				var names = cacheInformation?.RelatedObjectNames;
				var invalidateResult = names != null && names.Count > 0
					? CacheManager.InvalidateData(names)
					: CacheManager.InvalidateData();
				invalidateResult.CheckCallNotifications();
			}

			return result;
		}

		/// <summary>
		/// The SQL as the provider is to get it; the given SQL unchanged by default. A querier for a
		/// database engine of another SQL dialect translates here.
		/// </summary>
		protected virtual string PrepareSql(string sql)
		{
			return sql;
		}

		private DbConnection openConnection()
		{
			var connection = _factory.CreateConnection();
			connection.ConnectionString = _connectionString;
			connection.Open();
			return connection;
		}

		private DbCommand createCommand(DbConnection connection, string sql)
		{
			var command = connection.CreateCommand();
			command.CommandText = PrepareSql(sql);
			return command;
		}

		private AdoNetSimpleDatabaseProtectorInformation protectorInformation(string sql)
		{
			return new AdoNetSimpleDatabaseProtectorInformation { Info = sql, DataCacheManager = CacheManager };
		}
	}
}
