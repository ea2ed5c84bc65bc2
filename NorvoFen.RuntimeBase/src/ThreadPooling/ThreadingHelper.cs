namespace NorvoFen.RuntimeBase.ThreadPooling
{
	using System;
	using System.Threading;

	public static class ThreadingHelper
	{
		/// <summary>
		/// Waits for the handle like <see cref="WaitHandle.WaitOne(int)"/>, but returns false instead of
		/// throwing when the handle got closed, and true when a mutex was abandoned by its owner.
		/// </summary>
		/// <summary>
		/// True when the event is set; false for a closed one.
		/// </summary>
		public static bool IsSignaled(this ManualResetEventSlim handle)
		{
			try
			{
				return handle != null && handle.IsSet;
			}
			catch (ObjectDisposedException)
			{
				return false;
			}
		}

		public static bool SafeWaitOne(this ManualResetEventSlim handle, int millisecondsTimeout)
		{
			if (handle == null) return false;

			try
			{
				return handle.Wait(millisecondsTimeout);
			}
			catch (ObjectDisposedException)
			{
				return false;
			}
		}

		public static bool SafeWaitOne(this WaitHandle handle, int millisecondsTimeout)
		{
			if (handle == null) return false;

			try
			{
				return handle.WaitOne(millisecondsTimeout);
			}
			catch (ObjectDisposedException)
			{
				return false;
			}
			catch (AbandonedMutexException)
			{
				return true;
			}
		}
	}
}
