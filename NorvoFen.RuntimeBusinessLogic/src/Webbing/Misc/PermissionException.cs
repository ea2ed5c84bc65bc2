namespace NorvoFen.RuntimeBusinessLogic.Webbing.Misc
{
	using System;

	/// <summary>
	/// The current user may not do what was asked; the host shows the message as a warning.
	/// </summary>
	public class PermissionException : Exception
	{
		public PermissionException(string message)
			: base(message)
		{
		}
	}
}
