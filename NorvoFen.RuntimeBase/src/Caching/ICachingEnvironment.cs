namespace NorvoFen.RuntimeBase.Caching
{
	using EltaTor.Common.InMemoryCaching;
	using EltaTor.Data.Caching;

	/// <summary>
	/// Gives a web project the host's caches: the cache of database query results and the
	/// in-memory cache of computed values.
	/// </summary>
	public interface ICachingEnvironment
	{
		DataCacheManager SqlCacheManager { get; }

		MemCacheManager MemCacheManager { get; }
	}
}
