namespace EltaTor.Data.Caching
{
	/// <summary>
	/// How one read uses the cache (see <see cref="DataCacheManager.CheckWantCache(DataCacheInformation)"/>).
	/// </summary>
	public enum DataCacheUsage
	{
		Default,
		BypassCache,
		UseCache,

		// The name one caller (CheckOrphanedFileAssetsForm) uses.
		DefaultCaching = Default
	}
}
