namespace NorvoFen.RuntimeBusinessLogic.Webbing.Locking
{
	using System;

	/// <summary>Holds the lock of one element (see <see cref="LockManager.Lock"/>); disposing or resetting releases it.</summary>
	public sealed class LockGuard : IDisposable
	{
		private LockManager _manager;
		private readonly object _element;

		internal LockGuard(LockManager manager, object element)
		{
			_manager = manager;
			_element = element;
		}

		public bool IsLocked => _manager != null;

		/// <summary>Releases the lock (once; later calls do nothing).</summary>
		public void Reset()
		{
			_manager?.Release(_element);
			_manager = null;
		}

		public void Dispose()
		{
			Reset();
		}
	}
}
