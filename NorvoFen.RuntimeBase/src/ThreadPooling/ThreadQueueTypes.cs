namespace NorvoFen.RuntimeBase.ThreadPooling
{
	using System;

	/// <summary>
	/// The work of an item queued to the <see cref="ThreadPoolManager"/>.
	/// </summary>
	public delegate void ThreadQueueWorkItemCallback(ThreadQueueWorkItemCallbackParameters parameters);

	/// <summary>
	/// Called after a queued item's work, on the pool thread, with the exception the work threw (if any).
	/// </summary>
	public delegate void ThreadQueuePostExecuteCallback(ThreadQueuePostExecuteCallbackParameters parameters);

	public sealed class ThreadQueueWorkItemCallbackParameters
	{
		/// <summary>
		/// What the item does (for the log).
		/// </summary>
		public string Description { get; set; }

		/// <summary>
		/// Set by the work to have something run after it, even when it throws.
		/// </summary>
		public ThreadQueuePostExecuteCallback PostExecute { get; set; }

		private readonly System.Threading.ManualResetEventSlim _finished = new System.Threading.ManualResetEventSlim(false);

		/// <summary>
		/// Waits until the queued work has run, at most the given time; false when it is still running.
		/// </summary>
		public bool WaitFinishedTimeout(int millisecondsTimeout)
		{
			return _finished.Wait(millisecondsTimeout);
		}

		internal void SetFinished()
		{
			_finished.Set();
		}
	}

	public sealed class ThreadQueuePostExecuteCallbackParameters
	{
		public ThreadQueuePostExecuteCallbackParameters(Exception exception)
		{
			Exception = exception;
		}

		/// <summary>
		/// The exception the work threw, null when it ran through.
		/// </summary>
		public Exception Exception { get; }
	}

	/// <summary>
	/// Items of a higher priority are taken first; items of one priority in the order queued.
	/// </summary>
	public enum ThreadQueueWorkItemPriority
	{
		Lowest,
		Low,
		Normal,
		High,
		Highest
	}

	/// <summary>
	/// What <see cref="ThreadPoolManager.WaitForFinished"/> waits for.
	/// </summary>
	public enum WaitFinishedInfo
	{
		/// <summary>Do not wait.</summary>
		None,

		/// <summary>Wait until the items queued so far are done.</summary>
		MainGroup,

		/// <summary>Wait until the pool is idle (including items queued meanwhile).</summary>
		All
	}

	/// <summary>
	/// Whether a job does its parts one after another or lets the pool do them side by side.
	/// </summary>
	public enum ThreadPoolUsage
	{
		Default,
		Parallel
	}

	public sealed class ThreadPoolManagerStatusInformation
	{
		public int NumberOfActiveThreads { get; internal set; }

		public int NumberOfQueuedWorkItems { get; internal set; }

		public long NumberOfCompletedWorkItems { get; internal set; }
	}
}
