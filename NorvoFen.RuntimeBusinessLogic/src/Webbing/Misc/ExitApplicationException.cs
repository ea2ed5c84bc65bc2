namespace NorvoFen.RuntimeBusinessLogic.Webbing.Misc
{
	using System;

	/// <summary>
	/// Ends the program at once when it reaches the host's exception handling.
	/// </summary>
	public class ExitApplicationException : Exception
	{
		public ExitApplicationException(string message)
			: base(message)
		{
		}
	}
}
