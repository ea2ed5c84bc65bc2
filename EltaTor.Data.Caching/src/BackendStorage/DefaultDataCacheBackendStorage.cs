namespace EltaTor.Data.Caching.BackendStorage
{
	using System;
	using System.Collections.Concurrent;
	using System.Collections.Generic;
	using System.Linq;

	/// <summary>
	/// Cache storage for the default data cache backend. 
	/// </summary>
	public class DefaultDataCacheBackendStorage : DataCacheBackendStorageBase
	{
		private readonly ConcurrentDictionary<string, DataItemHolder<object>> _dataTableCache = new ConcurrentDictionary<string, DataItemHolder<object>>();

		/// <summary>
		///  Gets the total item count in cache.
		/// </summary>
		/// <value>The total count.</value>
		public override int TotalItemsInCacheCount
		{
			get
			{
				return _dataTableCache.Count;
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
		/// Clears all data from the cache.
		/// </summary>
		public override void Clear()
		{
			_dataTableCache.Clear();
		}


		/// <summary>
		/// Invalidates the data.
		/// </summary>
		/// <param name="relatedObjectNames">Name of the related object.</param>
		/// <returns>The number of item invalidated.</returns>
		public override int InvalidateData(IList<string> relatedObjectNames)
		{
			var itemsInvalidatedCount = 0;
			var keysToInvalidate = new List<string>();
			foreach (var relatedObjectName in relatedObjectNames)
			{
				foreach (var key in _dataTableCache.Keys)
				{
					var dataItemHolder = _dataTableCache[key];
					if (dataItemHolder.RelatedObjectNames != null && dataItemHolder.RelatedObjectNames.Contains(relatedObjectName))
					{
						keysToInvalidate.Add(key);
						++itemsInvalidatedCount;
					}
				}
			}

			var removedCount = 0;
			if (itemsInvalidatedCount > 0)
			{
				foreach (var keyToInvalidate in keysToInvalidate)
				{
					var removed = _dataTableCache.TryRemove(keyToInvalidate, out _);
					if (removed)
					{
						++removedCount;
					}
				}
			}

			return removedCount;
		}

		/// <summary>
		/// Gets the data table.
		/// </summary>
		/// <param name="key">The key.</param>
		/// <param name="result">The result.</param>
		/// <returns><c>true</c> if there was a hit</returns>
		public override bool GetDataTable(string key, out DataItemHolder<object> result)
		{
			if (_dataTableCache.TryGetValue(key, out result))
			{
				return true;
			}

			result = null;
			return false;
		}

		/// <summary>
		/// Sets the data table.
		/// </summary>
		/// <param name="key">The key.</param>
		/// <param name="dataItemHolder">The data item holder.</param>
		public override void SetDataTable(string key, DataItemHolder<object> dataItemHolder)
		{
			_dataTableCache[key] = dataItemHolder;
		}

		/// <summary>
		/// Cleans up old entries. This method should in general be called in a thread safe method.
		/// </summary>
		/// <param name="wantCancel">If set and evaluated to true, the method will try an abort.</param>
		/// <returns>The number of entries removed.</returns>
		public override int CleanupOldEntries(Func<bool> wantCancel)
		{
			var toRemove = _dataTableCache.Keys.Select(key => new {key, info = _dataTableCache[key]}).Where(t => t.info.CheckIfRemove(Owner)).Select(t => t.key).ToList();
			if (wantCancel?.Invoke() == true)
			{
				return 0;
			}

			var removedCount = 0;
			var loopCount = 0;
			foreach (var key in toRemove)
			{
				if (++loopCount % 100 == 0)
				{
					if (wantCancel?.Invoke() == true)
					{
						break;
					}
				}

				var removed = _dataTableCache.TryRemove(key, out _);
				if (removed)
				{
					++removedCount;
				}
			}

			return removedCount;
		}

		/// <summary>
		/// Removes the oldest n item. This method should in general be called in a thread safe method.
		/// </summary>
		/// <param name="toRemoveCount">The number of entries to remove.</param>
		public override void RemoveOldestNItems(int toRemoveCount)
		{
			var toRemoveKeys = _dataTableCache.Keys.Take(toRemoveCount);
			foreach (var key in toRemoveKeys.ToList())
			{
				_dataTableCache.TryRemove(key, out _);
			}
		}
	}
}
