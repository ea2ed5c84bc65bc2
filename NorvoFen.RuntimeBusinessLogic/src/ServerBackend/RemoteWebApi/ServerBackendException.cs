namespace NorvoFen.RuntimeBusinessLogic.ServerBackend.RemoteWebApi
{
	using System;

	/// <summary>A call to the server backend of a project's website failed (the backend answered with an error, or not at all).</summary>
	public class ServerBackendException : Exception
	{
		public ServerBackendException(string message)
			: base(message)
		{
		}

		public ServerBackendException(string message, Exception innerException)
			: base(message, innerException)
		{
		}
	}
}
