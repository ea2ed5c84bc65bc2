namespace EltaTor.Data.Caching
{
	/// <summary>
	/// Settings of a <see cref="DataCacheManager"/>.
	/// </summary>
	public class DataCacheManagerConfiguration
	{
		public DataCacheManagerConfiguration()
		{
			IsEnabled = true;
			AllowBackgroundScavenging = true;
			BackgroundScavengerIntervalSeconds = 60;
			ObjectInCacheMaxLiveTimeSeconds = 5 * 60;
			MaximumObjectsInCacheBeforeScavening = 1000;
			ObjectsToRemoveWhenScavening = 100;
			CopyReturnedDataTables = true;
		}

		public bool IsEnabled { get; set; }

		/// <summary>
		/// Whether a timer removes the outdated items every <see cref="BackgroundScavengerIntervalSeconds"/>.
		/// </summary>
		public bool AllowBackgroundScavenging { get; set; }
		public int BackgroundScavengerIntervalSeconds { get; set; }

		/// <summary>
		/// After this many seconds an item is outdated.
		/// </summary>
		public int ObjectInCacheMaxLiveTimeSeconds { get; set; }

		/// <summary>
		/// When more items are stored, the oldest are removed until
		/// <see cref="ObjectsToRemoveWhenScavening"/> fewer than this maximum are left.
		/// </summary>
		public int MaximumObjectsInCacheBeforeScavening { get; set; }
		public int ObjectsToRemoveWhenScavening { get; set; }

		/// <summary>
		/// Hand out copies so that a caller changing a table does not change the cached one.
		/// </summary>
		public bool CopyReturnedDataTables { get; set; }

		/// <summary>
		/// Store in System.Runtime.Caching.MemoryCache instead of a dictionary.
		/// </summary>
		public bool UseDotNetMemoryCackeBackend { get; set; }
	}
}
