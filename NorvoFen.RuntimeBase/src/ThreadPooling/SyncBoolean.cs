namespace NorvoFen.RuntimeBase.ThreadPooling
{
	/// <summary>
	/// A flag that one thread sets and another reads (e.g. a cancel request from the GUI to a worker).
	/// </summary>
	public sealed class SyncBoolean
	{
		private readonly object _lock = new object();
		private bool _value;

		public SyncBoolean(bool value)
		{
			_value = value;
		}

		public bool GetValue()
		{
			lock (_lock)
			{
				return _value;
			}
		}

		public void SetValue(bool value)
		{
			lock (_lock)
			{
				_value = value;
			}
		}
	}
}
