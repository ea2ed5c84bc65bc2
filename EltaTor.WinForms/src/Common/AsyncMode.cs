namespace EltaTor.WinForms.Common
{
	/// <summary>
	/// How <see cref="FormHelper.SyncOrAsyncInvoke(System.Windows.Forms.Control,AsyncMode,System.Action)"/>
	/// runs an action on a control's thread.
	/// </summary>
	public enum AsyncMode
	{
		/// <summary>Runs at once on the calling thread when it is the control's thread, else waits for the control's thread to run it.</summary>
		Synchronous,

		/// <summary>Queues the action on the control's thread and returns at once.</summary>
		Asynchronous,

		/// <summary>Runs at once on the control's thread; from another thread, queues it and returns.</summary>
		Auto,

		// The callers name the same three modes in several words.
		Sync = Synchronous,
		Synchron = Synchronous,
		SyncOnly = Synchronous,
		AlwaysSynchronous = Synchronous,
		Blocking = Synchronous,
		WaitForCompletion = Synchronous,
		Invoke = Synchronous,
		PreferInvokeSync = Synchronous,

		Async = Asynchronous,
		Asynchron = Asynchronous,
		Asynchronously = Asynchronous,
		AsyncOnly = Asynchronous,
		AsyncWithoutWaiting = Asynchronous,
		AsyncAllowSuspend = Asynchronous,
		Always = Asynchronous,
		InvokeAsync = Asynchronous,
		MakeAsync = Asynchronous,
		ViaControlBeginInvoke = Asynchronous,
		InBackground = Asynchronous,
		LongRunning = Asynchronous,

		Automatic = Auto,
		Default = Auto,
		SyncThenAsync = Auto,
		TryAsyncThenSync = Auto,
	}
}
