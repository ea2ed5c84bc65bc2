namespace EltaTor.Data.Caching
{
	using System.Collections.Generic;
	using System.Diagnostics;

	/// <summary>
	/// Returned by the <see cref="DataCacheManager.InvalidateData()"/> methods.
	/// Implementation follows the recommendation to avoid having methods fire events.
	/// Implementation by service providers does not have to be nice.
	/// </summary>
	/// <remarks>See original discussion at https://stackoverflow.com/questions/200911/should-events-be-published-during-a-constructor-method </remarks>
	public sealed class DataCacheManagerInvalidateResult
	{
		private readonly IDataCacheManagerNotification[] _notifications;
		private readonly IList<string> _relatedObjectNames;

        internal DataCacheManagerInvalidateResult(IDataCacheManagerNotification[] notifications, IList<string> relatedObjectNames)
		{
            _notifications = notifications;
			_relatedObjectNames = relatedObjectNames;
		}

		/// <summary>
		/// Gets the empty instance.
		/// </summary>
		public static DataCacheManagerInvalidateResult Empty
		{
			get
			{
				return new DataCacheManagerInvalidateResult(null, null);
			}
		}

		/// <summary>
		/// Calls the notifications.
		/// </summary>
		public void CheckCallNotifications()
		{
            if (_notifications != null && _notifications.Length != 0)
			{
                var args = new InvalidatedDataEventArgs(_relatedObjectNames);
				foreach (var notification in _notifications)
				{
					notification.OnInvalidatedData(this, args);
				}

				Trace.WriteLine(@"[SqlCache] Finished notifying of invalidating data with transaction hash '{0}'.");
			}
		}
	}
}
