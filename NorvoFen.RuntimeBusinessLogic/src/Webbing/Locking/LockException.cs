namespace NorvoFen.RuntimeBusinessLogic.Webbing.Locking
{
	using System;

	/// <summary>
	/// An element is locked (e.g. edited by another user); the host shows the message as a warning.
	/// </summary>
	public class LockException : Exception
	{
		public LockException(string message)
			: base(message)
		{
		}
	}
}
