namespace EltaTor.Data.Base
{
	using System.Data;
	using EltaTor.Data.Caching;

	/// <summary>
	/// Runs SQL against a database; read results are kept in <see cref="CacheManager"/>.
	/// </summary>
	public interface IAdoNetQuerier
	{
		DataCacheManager CacheManager { get; }

		DataTable ExecuteTable(string sql, DataCacheInformation cacheInformation = null);

		int ExecuteNonQuery(string sql, DataCacheInformation cacheInformation = null);
	}
}
