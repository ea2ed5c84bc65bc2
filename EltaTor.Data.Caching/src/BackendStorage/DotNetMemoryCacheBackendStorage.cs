namespace EltaTor.Data.Caching.BackendStorage
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Runtime.Caching;
	using SignaledChangeEventArg = System.EventArgs;

	/// <summary>
	/// Cache storage for .Net's System.Runtime.Caching.MemoryCache. Uses the default caching backend.
	/// </summary>
	public sealed class DotNetMemoryCacheBackendStorage : DataCacheBackendStorageBase
	{
		private readonly MemoryCache _cache = MemoryCache.Default;
		private readonly string _keyPrefix = $@"ZVL-{Guid.NewGuid():N}-";

		/// <summary>
		///  Gets the total item count in cache.
		/// </summary>
		/// <value>The total count.</value>
		public override int TotalItemsInCacheCount
		{
			get
			{
				return _cache.Count(kvp => kvp.Key.StartsWith(_keyPrefix));
			}
		}

		/// <summary>
		/// Gets a value indicating whether <b>CleanupOldEntries()</b> is a valid action.
		/// </summary>
		/// <value>
		/// <c>true</c> if supports cleaning up old entries; otherwise, <c>false</c>.
		/// </value>
		public override bool SupportsCleanupOldEntries
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Invalidates the data.
		/// </summary>
		/// <param name="relatedObjectNames">Name of the related object.</param>
		/// <returns>The number of item invalidated.</returns>
		public override int InvalidateData(IList<string> relatedObjectNames)
		{
			Signaled?.Invoke(null, new SignaledChangeEventArgs(relatedObjectNames));
			return 0;
        }

		/// <summary>
		/// Clears all data from the cache.
		/// </summary>
		public override void Clear()
		{
			foreach (var key in _cache.Where(kvp => kvp.Key.StartsWith(_keyPrefix)).Select(kvp => kvp.Key).ToList())
			{
				_cache.Remove(key);
			}
		}

		/// <summary>
		/// Gets the data table.
		/// </summary>
		/// <param name="key">The key.</param>
		/// <param name="result">The result.</param>
		/// <returns><c>true</c> if there was a hit</returns>
		public override bool GetDataTable(string key, out DataItemHolder<object> result)
		{
			var fullKey = $@"{_keyPrefix}{key}";
			result = _cache.Get(fullKey) as DataItemHolder<object>;
			return result != null;
		}

		/// <summary>
		/// Sets the data table.
		/// </summary>
		/// <param name="key">The key.</param>
		/// <param name="dataItemHolder">The data item holder.</param>
		public override void SetDataTable(string key, DataItemHolder<object> dataItemHolder)
		{
            CacheItemPolicy policy = new CacheItemPolicy
            {
                SlidingExpiration = TimeSpan.FromSeconds(Owner.ObjectInCacheMaxLiveTimeSeconds),
            };

            var fullKey = $@"{_keyPrefix}{key}";

            var changeMonitor = new MyCacheMonitor(dataItemHolder.RelatedObjectNames, this);
            policy.ChangeMonitors.Add(changeMonitor);

            _cache.Add(fullKey, dataItemHolder, policy);
		}

		/// <summary>
		/// Cleans up old entries. This method should in general be called in a thread safe method.
		/// </summary>
		/// <param name="wantCancel">The want cancel.</param>
		/// <returns>The number of entries removed.</returns>
		public override int CleanupOldEntries(Func<bool> wantCancel)
		{
			return 0;
		}

		/// <summary>
		/// Removes the oldest n item. This method should in general be called in a thread safe method.
		/// </summary>
		/// <param name="toRemoveCount">The number of entries to remove.</param>
		public override void RemoveOldestNItems(int toRemoveCount)
		{
			// n/a
		}

		private sealed class MyCacheMonitor : ChangeMonitor
		{
			private IList<string> _relatedObjectNames;
			private readonly DotNetMemoryCacheBackendStorage _owner;
			public override string UniqueId { get; } = Guid.NewGuid().ToString("N");

			public MyCacheMonitor(IList<string> relatedObjectNames, DotNetMemoryCacheBackendStorage owner)
			{
				_relatedObjectNames = relatedObjectNames;
				_owner = owner;

				owner.Signaled += this.Invalidate;
				InitializationComplete();
			}

			private bool HasMatch(IList<string> relatedObjectNames)
			{
				return DataItemHolder<object>.HasMatch(_relatedObjectNames, relatedObjectNames);
			}

			protected override void Dispose(bool disposing)
			{
				_owner.Signaled -= this.Invalidate;
				_relatedObjectNames = null;
            }
            
			private void Invalidate(object sender, SignaledChangeEventArgs e)
            {
                bool expired = HasMatch(e.RelatedObjectNames);
                if (expired)
                {
					OnChanged(null);
                }
            }
        }

        private event EventHandler<SignaledChangeEventArgs> Signaled;

		private class SignaledChangeEventArgs : SignaledChangeEventArg
		{
			public IList<string> RelatedObjectNames { get; }

			public SignaledChangeEventArgs(IList<string> relatedObjectNames)
			{
				RelatedObjectNames = relatedObjectNames;
			}
		}
	}
}
