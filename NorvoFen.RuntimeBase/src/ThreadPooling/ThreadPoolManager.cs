namespace NorvoFen.RuntimeBase.ThreadPooling
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Threading;
	using System.Windows.Forms;
	using EltaTor.Logging;
	using NorvoFen.CommonInterfaces;
	using NorvoFen.RuntimeBase.AppHost;

	/// <summary>
	/// Runs the program's background work (generating pages, checks, downloads) on a few own
	/// threads, by priority, and lets the GUI wait until it is done. Items queued before
	/// <see cref="Start"/> wait for it. An exception of an item goes to its post-execute
	/// callback, else to the host set by <see cref="SetEnvironment"/> (else to the log).
	/// </summary>
	public sealed class ThreadPoolManager
	{
		private const int MaxLoggedItems = 100;

		private static readonly Lazy<ThreadPoolManager> _instance = new Lazy<ThreadPoolManager>(() => new ThreadPoolManager(Math.Max(2, Environment.ProcessorCount)));

		private readonly object _lock = new object();
		private readonly List<WorkItem> _queue = new List<WorkItem>();
		private readonly List<string> _queueItemLog = new List<string>();
		private readonly int _threadCount;
		private readonly List<Thread> _threads = new List<Thread>();
		private RuntimeBaseHost _environment;
		private int _running;
		private long _completed;
		private long _sequence;

		public ThreadPoolManager(int threadCount)
		{
			_threadCount = threadCount;
		}

		public static ThreadPoolManager Instance => _instance.Value;

		/// <summary>
		/// The host to tell about exceptions of the work; null to stop telling.
		/// </summary>
		public void SetEnvironment(RuntimeBaseHost environment)
		{
			_environment = environment;
		}

		/// <summary>
		/// Starts the pool's threads (once).
		/// </summary>
		public void Start()
		{
			lock (_lock)
			{
				while (_threads.Count < _threadCount)
				{
					var thread = new Thread(work)
					{
						IsBackground = true,
						Name = "ThreadPoolManager worker " + (_threads.Count + 1)
					};
					_threads.Add(thread);
					thread.Start();
				}
			}
		}

		public void QueueWorkItem(ThreadQueueWorkItemCallback callback)
		{
			QueueWorkItem(null, callback);
		}

		/// <returns>The parameters the work gets; lets the caller wait until it has run.</returns>
		public ThreadQueueWorkItemCallbackParameters QueueWorkItem(string description, ThreadQueueWorkItemCallback callback)
		{
			return QueueWorkItem(description, callback, ThreadQueueWorkItemPriority.Normal);
		}

		public ThreadQueueWorkItemCallbackParameters QueueWorkItem(string description, ThreadQueueWorkItemCallback callback, ThreadQueueWorkItemPriority priority)
		{
			return QueueWorkItem(description, callback, priority, null);
		}

		/// <summary>
		/// Runs the work as the mode says: at once on the calling thread, on the pool, or
		/// queued to the GUI thread (when there is none, on the pool).
		/// </summary>
		public void QueueWorkItem(string description, ZetaAsync.AsynchronousMode mode, ThreadQueueWorkItemCallback callback)
		{
			switch (mode)
			{
				case ZetaAsync.AsynchronousMode.Synchronous:
					callback(new ThreadQueueWorkItemCallbackParameters { Description = description });
					break;
				case ZetaAsync.AsynchronousMode.AsynchronousOnMainThread:
					var parameters = new ThreadQueueWorkItemCallbackParameters { Description = description };
					var context = SynchronizationContext.Current;
					if (context != null)
					{
						context.Post(state => callback(parameters), null);
					}
					else if (Application.OpenForms.Count > 0)
					{
						Application.OpenForms[0].BeginInvoke(callback, parameters);
					}
					else
					{
						QueueWorkItem(description, callback);
					}
					break;
				default:
					QueueWorkItem(description, callback);
					break;
			}
		}

		/// <summary>
		/// Runs the work as the mode says (at once on the calling thread, else queued with the
		/// priority); the parameters' PostExecute runs after it, with the exception it threw, if any.
		/// </summary>
		public void QueueWorkItem(ThreadQueueWorkItemCallback callback, string title, ThreadQueueWorkItemPriority priority, ZetaAsync.AsynchronousMode asynchronousMode, ThreadQueueWorkItemCallbackParameters parameters)
		{
			if (asynchronousMode != ZetaAsync.AsynchronousMode.Synchronous)
			{
				QueueWorkItem(title, callback, priority, parameters?.PostExecute);
				return;
			}

			Exception error = null;
			try
			{
				callback(new ThreadQueueWorkItemCallbackParameters { Description = title, PostExecute = parameters?.PostExecute });
			}
			catch (Exception x)
			{
				error = x;
			}

			parameters?.PostExecute?.Invoke(new ThreadQueuePostExecuteCallbackParameters(error));
		}

		/// <param name="postExecute">Runs after the work, with the exception it threw, if any.</param>
		public ThreadQueueWorkItemCallbackParameters QueueWorkItem(string description, ThreadQueueWorkItemCallback callback, ThreadQueueWorkItemPriority priority, ThreadQueuePostExecuteCallback postExecute)
		{
			if (callback == null) throw new ArgumentNullException(nameof(callback));

			var parameters = new ThreadQueueWorkItemCallbackParameters
			{
				Description = description,
				PostExecute = postExecute
			};

			lock (_lock)
			{
				_queue.Add(new WorkItem
				{
					Description = description,
					Callback = callback,
					Priority = priority,
					Parameters = parameters,
					Sequence = ++_sequence
				});
				Monitor.PulseAll(_lock);
			}

			return parameters;
		}

		/// <summary>
		/// True when nothing is queued or running.
		/// </summary>
		public bool IsIdle
		{
			get
			{
				lock (_lock)
				{
					return _queue.Count == 0 && _running == 0;
				}
			}
		}

		public int QueuedWorkItemSize
		{
			get
			{
				lock (_lock)
				{
					return _queue.Count;
				}
			}
		}

		/// <summary>
		/// Waits until the pool is idle; false when the time ran out before.
		/// </summary>
		public bool WaitForIdle(TimeSpan timeout)
		{
			var infinite = timeout == Timeout.InfiniteTimeSpan;
			var end = infinite ? DateTime.MaxValue : DateTime.UtcNow + timeout;
			lock (_lock)
			{
				while (_queue.Count > 0 || _running > 0)
				{
					if (infinite)
					{
						Monitor.Wait(_lock);
						continue;
					}

					var left = end - DateTime.UtcNow;
					if (left <= TimeSpan.Zero) return false;
					Monitor.Wait(_lock, left);
				}
				return true;
			}
		}

		public void WaitForFinished(WaitFinishedInfo info)
		{
			switch (info)
			{
				case WaitFinishedInfo.None:
					return;
				case WaitFinishedInfo.MainGroup:
					long last;
					lock (_lock)
					{
						last = _sequence;
						while (_queue.Any(i => i.Sequence <= last) || _runningSequences.Any(s => s <= last))
						{
							Monitor.Wait(_lock);
						}
					}
					return;
				default:
					WaitForIdle(Timeout.InfiniteTimeSpan);
					return;
			}
		}

		/// <summary>
		/// The descriptions of the items run last (newest last).
		/// </summary>
		public string[] QueueItemLog
		{
			get
			{
				lock (_lock)
				{
					return _queueItemLog.ToArray();
				}
			}
		}

		public void ClearQueueItemLog()
		{
			lock (_lock)
			{
				_queueItemLog.Clear();
			}
		}

		public ThreadPoolManagerStatusInformation StatusInformation
		{
			get
			{
				lock (_lock)
				{
					return new ThreadPoolManagerStatusInformation
					{
						NumberOfActiveThreads = _running,
						NumberOfQueuedWorkItems = _queue.Count,
						NumberOfCompletedWorkItems = _completed
					};
				}
			}
		}

		private readonly List<long> _runningSequences = new List<long>();

		private void work()
		{
			while (true)
			{
				WorkItem item;
				lock (_lock)
				{
					while (_queue.Count == 0) Monitor.Wait(_lock);

					item = _queue.OrderByDescending(i => i.Priority).ThenBy(i => i.Sequence).First();
					_queue.Remove(item);
					_running++;
					_runningSequences.Add(item.Sequence);
				}

				try
				{
					run(item);
				}
				finally
				{
					lock (_lock)
					{
						_running--;
						_runningSequences.Remove(item.Sequence);
						_completed++;
						if (item.Description != null)
						{
							_queueItemLog.Add(item.Description);
							if (_queueItemLog.Count > MaxLoggedItems) _queueItemLog.RemoveAt(0);
						}
						Monitor.PulseAll(_lock);
					}
				}
			}
		}

		private void run(WorkItem item)
		{
			var parameters = item.Parameters;

			Exception error = null;
			try
			{
				item.Callback(parameters);
			}
			catch (Exception x)
			{
				error = x;
			}

			try
			{
				if (parameters.PostExecute != null)
				{
					parameters.PostExecute(new ThreadQueuePostExecuteCallbackParameters(error));
				}
				else if (error != null)
				{
					handle(item, error);
				}
			}
			catch (Exception x)
			{
				handle(item, x);
			}
			finally
			{
				parameters.SetFinished();
			}
		}

		private void handle(WorkItem item, Exception error)
		{
			if (CancelHelper.IsOperationCanceledException(error))
			{
				LogCentral.Current.Info(string.Format("Work item '{0}' was cancelled.", item.Description));
				return;
			}

			LogCentral.Current.Error(error, string.Format("Error in work item '{0}'.", item.Description));
			var environment = _environment;
			if (environment != null && !environment.IsExiting)
			{
				environment.NotifyAboutException(error);
			}
		}

		private sealed class WorkItem
		{
			public string Description;
			public ThreadQueueWorkItemCallback Callback;
			public ThreadQueueWorkItemPriority Priority;
			public ThreadQueueWorkItemCallbackParameters Parameters;
			public long Sequence;
		}
	}
}
