namespace EltaTor.Data.Caching.BackendStorage
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Base class for the cache storage.
	/// </summary>
	public abstract class DataCacheBackendStorageBase
    {
		/// <summary>
		/// Gets the total item count in cache.
		/// </summary>
		/// <value>
		/// The total count.
		/// </value>
		public abstract int TotalItemsInCacheCount { get; }

		/// <summary>
		/// Gets a value indicating whether <b>CleanupOldEntries()</b> is a valid action.
		/// </summary>
		/// <value>
		///   <c>true</c> if supports cleaning up old entries; otherwise, <c>false</c>.
		/// </value>
		public abstract bool SupportsCleanupOldEntries { get; }

		/// <summary>
		/// Gets or sets the owner.
		/// </summary>
		/// <value>
		/// The owner.
		/// </value>
		public DataCacheManager Owner { get; set; }

		/// <summary>
		/// Invalidates the data.
		/// </summary>
		/// <param name="relatedObjectNames">Name of the related object.</param>
		/// <returns>The number of item invalidated.</returns>
		public abstract int InvalidateData(IList<string> relatedObjectNames);

		/// <summary>
		/// Clears all data from the cache.
		/// </summary>
		public abstract void Clear();

		/// <summary>
		/// Gets the data table.
		/// </summary>
		/// <param name="key">The key.</param>
		/// <param name="result">The result.</param>
		/// <returns><c>true</c> if there was a hit</returns>
		public abstract bool GetDataTable(string key, out DataItemHolder<object> result);

		/// <summary>
		/// Sets the data table.
		/// </summary>
		/// <param name="key">The key.</param>
		/// <param name="dataItemHolder">The data item holder.</param>
		public abstract void SetDataTable(string key, DataItemHolder<object> dataItemHolder);

		/// <summary>
		/// Cleans up old entries. This method should in general be called in a thread safe method.
		/// </summary>
		/// <param name="wantCancel">The want cancel.</param>
		/// <returns>The number of entries removed.</returns>
		public abstract int CleanupOldEntries(Func<bool> wantCancel);

		/// <summary>
		/// Removes the oldest n item. This method should in general be called in a thread safe method.
		/// </summary>
		/// <param name="toRemoveCount">The number of entries to remove.</param>
		public abstract void RemoveOldestNItems(int toRemoveCount);
	}
}
