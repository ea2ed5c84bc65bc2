namespace EltaTor.Data.Caching
{
	using System;

	/// <summary>
	/// Status of the cache manager.
	/// </summary>
	public class DataCacheManagerStatusInformation
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="DataCacheManagerStatusInformation" /> class.
		/// </summary>
		/// <param name="hitCount">The hit count.</param>
		/// <param name="missCount">The miss count.</param>
		/// <param name="itemsInCacheCount">The items in cache count.</param>
		/// <param name="addCount">The number of times something was added to the cache.</param>
		/// <param name="removeCount">The number of times something was removed to the cache.</param>
		/// <param name="scavengeRunCount">The scavenge run count.</param>
		/// <param name="lastScavengeRunTime">The last scavenge run time.</param>
		public DataCacheManagerStatusInformation(int hitCount, int missCount, int itemsInCacheCount, int addCount, int removeCount, int scavengeRunCount, DateTime lastScavengeRunTime)
		{
			HitCount = hitCount;
			MissCount = missCount;
			ItemsInCacheCount = itemsInCacheCount;
			AddCount = addCount;
			RemoveCount = removeCount;
			ScavengeRunCount = scavengeRunCount;
			LastScavengeRunTime = lastScavengeRunTime;
		}

		/// <summary>
		/// Gets the amount of hits.
		/// </summary>
		/// <value>The total hit count.</value>
		public int HitCount { get; private set; }

		/// <summary>
		/// Gets the amount of misses.
		/// </summary>
		/// <value>The total miss count.</value>
		public int MissCount { get; private set; }

		/// <summary>
		/// Gets the number of items in cache.
		/// </summary>
		/// <value>The total number of items in cache.</value>
		public int ItemsInCacheCount { get; private set; }

		/// <summary>
		/// Gets the number of times something was added to the cache.
		/// </summary>
		/// <value>
		/// The total add count.
		/// </value>
		public int AddCount { get; private set; }

		/// <summary>
		/// Gets the number of times something was removed to the cache.
		/// </summary>
		/// <value>
		/// The total remove count.
		/// </value>
		public int RemoveCount { get; private set; }

		/// <summary>
		/// Gets the number of times a clean-up/scavenge routine was run.
		/// </summary>
		/// <value>The total number of times the clean-up routine was run.</value>
		public int ScavengeRunCount { get; private set; }

		/// <summary>
		/// Gets the last time the clean-up/scavenge routine was run.
		/// </summary>
		/// <value>The last moment the clean-up/scavenge routine was run.</value>
		public DateTime LastScavengeRunTime { get; private set; }
	}
}
