namespace EltaTor.Data.Caching
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Diagnostics;
	using System.Linq;
    using System.Threading;

	using BackendStorage;

	/// <summary>
	/// Cache manager for datacaching.
	/// </summary>
	public class DataCacheManager : IDisposable
	{
		private readonly object _thisLock = new object();
        private int _addCount;
		private Timer _backgroundScavengerTimer;
		private DataCacheManagerConfiguration _configuration;
		private int _hitCount;
		private bool _isActive = true;
		private bool _isDisposed;
		private long _isScavengeRunning;
		private long _wantStopScavenge;
		private DateTime _lastScavengeRunTime;
		private int _missCount;
		private volatile List<IDataCacheManagerNotification> _notifications;
		private int _removeCount;
		private int _scavengeRunCount;
		private DataCacheBackendStorageBase _storage;

		/// <summary>
		/// Gets or sets a value indicating whether this instance is active.
		/// </summary>
		/// <value>
		///   <c>true</c> if this instance is active; otherwise, <c>false</c>.
		/// </value>
		public bool IsActive
        {
            get
            {
                return _isActive;
            }

            set
            {
                if (_isActive != value)
                {
                    _isActive = value;
                    if (value)
                    {
                        StartScavenge();
                    }
                    else
                    {
                        StopScavenge();
                    }
                }
            }
        }

		/// <summary>
		/// Gets the status information.
		/// </summary>
		/// <value>
		/// The status information.
		/// </value>
		public DataCacheManagerStatusInformation StatusInformation
		{
			get
			{
				lock (_thisLock)
				{
                    return new DataCacheManagerStatusInformation(_hitCount, _missCount, _storage.TotalItemsInCacheCount, _addCount, _removeCount, _scavengeRunCount, _lastScavengeRunTime);
                }
            }
		}

		/// <summary>
		/// Gets the object in cache max live time seconds.
		/// </summary>
		/// <value>
		/// The object in cache max live time seconds.
		/// </value>
		public int ObjectInCacheMaxLiveTimeSeconds
		{
			get
			{
				return _configuration.ObjectInCacheMaxLiveTimeSeconds;
			}
		}

		/// <summary>
		/// Gets a value indicating whether this instance is scavenge running.
		/// </summary>
		/// <value>
		/// <c>true</c> if this instance is scavenge running; otherwise, <c>false</c>.
		/// </value>
		public bool IsScavengeRunning
		{
            get
			{
				return (Interlocked.Read(ref _isScavengeRunning) == 1);
			}

            private set
			{
                Interlocked.Exchange(ref _isScavengeRunning, value ? 1 : 0);            
            }
		}

		/// <summary>
		/// Gets a value indicating whether [want stop scavenge].
		/// </summary>
		/// <value>
		/// <c>true</c> if [want stop scavenge]; otherwise, <c>false</c>.
		/// </value>
		public bool wantStopScavenge
		{
			get
			{
				return (Interlocked.Read(ref _wantStopScavenge) == 1);
			}

            private set
			{
                Interlocked.Exchange(ref _wantStopScavenge, value ? 1 : 0);
			}
        }

		/// <summary>
		/// Gets a value indicating whether this instance is disposed.
		/// </summary>
		/// <value>
		/// <c>true</c> if this instance is disposed; otherwise, <c>false</c>.
		/// </value>
		public bool IsDisposed
        {
            get
            {
                return _isDisposed;
            }
        }

		#region Dispose pattern
		/// <summary>
		/// Releases unmanaged and - optionally - managed resources.
		/// </summary>
		public void Dispose()
        {
            doDispose();
            GC.SuppressFinalize(this);
        }
		#endregion Dispose pattern

		/// <summary>
		/// Initializes this instance.
		/// </summary>
		/// <param name="configuration">The configuration.</param>
		public void Initialize(DataCacheManagerConfiguration configuration)
		{
			checkThrowIsDisposed();

            _configuration = configuration;

            DataCacheBackendStorageBase storage;
			if (!configuration.UseDotNetMemoryCackeBackend)
			{
				storage = new DefaultDataCacheBackendStorage();
				storage.Owner = this;
			}
			else
			{
				storage = new DotNetMemoryCacheBackendStorage();
				storage.Owner = this;
            }

			_storage = storage;
		}

		/// <exception cref="T:System.Exception">Thrown when an exception occured</exception>
		~DataCacheManager()
		{
			try
			{
				doDispose();
			}
			catch (Exception e)
			{
				Trace.TraceWarning($@"Error while finalizing DataCacheManager: {e}");
			}
		}

		/// <summary>
		/// Invalidates the data from all completly cache.
		/// </summary>
		/// <returns>Event argument which needs to publish the notifications.</returns>
		public DataCacheManagerInvalidateResult InvalidateData()
		{
			checkThrowIsDisposed();

            IDataCacheManagerNotification[] notifications;

			lock (_thisLock)
			{
				var oldCount = _storage == null ? 0 : _storage.TotalItemsInCacheCount;

				if (oldCount > 0)
				{
					_storage.Clear();

					_removeCount += oldCount;

					// collect the notification
					notifications = _notifications != null && _notifications.Count > 0 ? _notifications.ToArray() : null;
				}
				else
				{
					notifications = null;
				}
			}

			return new DataCacheManagerInvalidateResult(notifications, null);
		}

		/// <summary>
		/// Invalidates the data from all related objects.
		/// </summary>
		/// <param name="relatedObjectNames">Name of the related objects.</param>
		/// <returns>Event argument which needs to publish the notifications.</returns>
		public DataCacheManagerInvalidateResult InvalidateData(IList<string> relatedObjectNames)
		{
			checkThrowIsDisposed();

            if (relatedObjectNames != null && relatedObjectNames.Count > 0)
			{
				IDataCacheManagerNotification[] notifications;

                lock (_thisLock)
				{
					_removeCount += _storage.InvalidateData(relatedObjectNames);

						// collect the notification
					notifications = _notifications != null && _notifications.Count > 0 ? _notifications.ToArray() : null;
				}

				return new DataCacheManagerInvalidateResult(notifications, relatedObjectNames);
			}

			return new DataCacheManagerInvalidateResult(null, relatedObjectNames);
		}

		/// <summary>
		/// Starts the scavenge.
		/// </summary>
		public void StartScavenge()
		{
			if (_isActive && _configuration.IsEnabled && _configuration.AllowBackgroundScavenging)
			{
				checkThrowIsDisposed();
				if (_storage.SupportsCleanupOldEntries && _configuration.AllowBackgroundScavenging)
				{
					wantStopScavenge = false;
                    _backgroundScavengerTimer?.Dispose();
                    _backgroundScavengerTimer = new Timer(doScavenge, null, _configuration.BackgroundScavengerIntervalSeconds * 1000, _configuration.BackgroundScavengerIntervalSeconds * 1000);
				}
			}
		}

		/// <summary>
		/// Stops the scavenge.
		/// </summary>
		public void StopScavenge()
		{
			if (_isActive && _configuration != null && _configuration.IsEnabled && _configuration.AllowBackgroundScavenging)
			{
				checkThrowIsDisposed();

                wantStopScavenge = true;
                var durationTimeOut = TimeSpan.FromSeconds(10);
                var startTimeOut = DateTime.Now.Add(durationTimeOut);

				while (IsScavengeRunning && DateTime.Now <= startTimeOut)
				{
					Thread.Sleep(100);
				}

				lock (_thisLock)
				{
					var disposableTimer = _backgroundScavengerTimer;
					_backgroundScavengerTimer = null;
					disposableTimer?.Dispose();
				}

				wantStopScavenge = false;
			}
		}

		/// <summary>
		/// Registers the notification.
		/// </summary>
		/// <param name="notification">The notification.</param>
		public void RegisterNotification(IDataCacheManagerNotification notification)
		{
			checkThrowIsDisposed();

            if (_notifications == null)
			{
				lock (_thisLock)
				{
					if (_notifications == null)
					{
						_notifications = new List<IDataCacheManagerNotification>();
					}
				}
			}

			lock (_thisLock)
			{
				if (!_notifications.Contains(notification))
				{
					_notifications.Add(notification);
				}
			}
		}

		/// <summary>
		/// Unregisters the notification.
		/// </summary>
		/// <param name="notification">The notification.</param>
		public void UnregisterNotification(IDataCacheManagerNotification notification)
		{
			if (_notifications != null)
			{
				lock (_thisLock)
				{
					_notifications.Remove(notification);
                }
            }
		}

		private void checkThrowIsDisposed()
		{
			if (IsDisposed)
			{
				throw new ObjectDisposedException(nameof(DataCacheManager));
			}
		}

		private void doDispose()
		{
			if (!IsDisposed)
			{
				StopScavenge();

				lock (_thisLock)
				{
					_isDisposed = true;
					_isActive = false;
					_backgroundScavengerTimer = null;
					_storage = null;
					_notifications = null;
					_configuration = null;
				}
			}
		}

		internal bool GetDataTable<T>(out T result, string sql) where T : DataTable
		{
			if (_isActive && _configuration.IsEnabled && !string.IsNullOrEmpty(sql))
            {
                checkThrowIsDisposed();

				lock (_thisLock)
				{
					var key = sql;
                    if (_storage.GetDataTable(key, out var holder))
					{
						var dataTable = (T)holder.Item;
						if (_configuration.CopyReturnedDataTables)
						{
							result = (T)dataTable.Copy();
						}
						else
						{
							result = dataTable;
						}

						++_hitCount;

						return true;
					}

					result = null;
					++_missCount;

					return false;
				}
			}

			result = null;
			return false;
		}

		internal void SetDataTable(string sql, object data, IList<string> relatedObjectNames)
		{
			if (_isActive && _configuration.IsEnabled && !string.IsNullOrEmpty(sql))
            {
				checkThrowIsDisposed();

				lock (_thisLock)
				{
					var key = sql;
					var item = new DataItemHolder<object>(data, relatedObjectNames);

					_storage.SetDataTable(key, item);

					var totalCount = _storage.TotalItemsInCacheCount;
					if (totalCount > _configuration.MaximumObjectsInCacheBeforeScavening)
                    {
                        var resultingCount = _configuration.MaximumObjectsInCacheBeforeScavening - _configuration.ObjectsToRemoveWhenScavening;
                        var toRemoveCount = totalCount - resultingCount;
						if (toRemoveCount < 0)
						{
                            InvalidateData();
						}
						else
						{
							_storage.RemoveOldestNItems(toRemoveCount);
						}
                    }

					++_addCount;
				}
			}
		}
		private void cleanupOldEntries()
		{
			checkThrowIsDisposed();
			if (_storage.SupportsCleanupOldEntries && _storage.TotalItemsInCacheCount > 0 && _configuration.AllowBackgroundScavenging)
			{
                var removeCount = _storage.CleanupOldEntries(() => wantStopScavenge);
				_removeCount += removeCount;
			}
        }

		private void doScavenge(object state)
		{
			if (IsDisposed)
			{
				return;
			}
			if (!IsScavengeRunning)
            {
				if (wantStopScavenge)
				{
					// don't even start
					return;
				}

				IsScavengeRunning = true;
				try
				{
                    IDataCacheManagerNotification[] notifications;

					lock (_thisLock)
					{
						if (IsDisposed)
						{
							return;
						}

						++_scavengeRunCount;
						cleanupOldEntries();

						if (wantStopScavenge)
						{
							return;
						}

						_lastScavengeRunTime = DateTime.Now;

						// collect the notification
						notifications = _notifications != null && _notifications.Count > 0 ? _notifications.ToArray() : null;
					}

                    if (notifications != null)
					{
                        if (wantStopScavenge)
						{
							return;
						}

						foreach (var notification in notifications)
						{
							if (wantStopScavenge)
							{
								return;
							}

							notification.OnScavenged(this, EventArgs.Empty);
                        }
                    }
				}
				finally
				{
					IsScavengeRunning = false;
				}
			}
		}

		/// <summary>
		/// Determines whether the cache wants to take data in/out of the cache.
		/// </summary>
		/// <returns></returns>
		public bool CheckWantCache()
		{
			checkThrowIsDisposed();

			return _isActive && _configuration.IsEnabled;
		}

		/// <summary>
		/// Determines whether the cache wants to take data in/out of the cache.
		/// </summary>
		/// <param name="dataCacheInformation">The dataset cache information.</param>
		/// <returns></returns>
		public bool CheckWantCache(DataCacheInformation dataCacheInformation)
		{
			checkThrowIsDisposed();

			if (_isActive && _configuration.IsEnabled)
			{
				if (dataCacheInformation == null)
				{
					// default is to cache
					return true;
				}

				switch (dataCacheInformation.Usage)
				{
					case DataCacheUsage.Default:
						return true;
					case DataCacheUsage.BypassCache:
						return false;
					case DataCacheUsage.UseCache:
						return true;
					default:
						throw new ArgumentOutOfRangeException(nameof(dataCacheInformation));
				}
			}

			return false;
		}
	}
}
