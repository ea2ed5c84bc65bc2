namespace NorvoFen.RuntimeBase.Sys
{
	using System;

	/// <summary>
	/// Ends a job without telling the user (the job already did, or the user cancelled). The host
	/// runs the exception's action, if it has one, once it handled the exception.
	/// </summary>
	[Serializable]
	public class SilentException : Exception
	{
		[NonSerialized]
		private readonly Action _action;

		public SilentException()
		{
		}

		public SilentException(string message)
			: base(message)
		{
		}

		public SilentException(string message, Exception innerException)
			: base(message, innerException)
		{
		}

		public SilentException(Action action)
		{
			_action = action;
		}

		public void PerformAction()
		{
			_action?.Invoke();
		}
	}
}
