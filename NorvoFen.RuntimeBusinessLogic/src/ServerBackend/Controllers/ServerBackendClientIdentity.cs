namespace NorvoFen.RuntimeBusinessLogic.ServerBackend.Controllers
{
	using System;

	/// <summary>How this running program is known to the server backend (so that it can tell it from other clients of the project).</summary>
	public static class ServerBackendClientIdentity
	{
		public static string ClientID { get; } = Environment.MachineName + @"/" + Environment.UserName + @"/" + Guid.NewGuid().ToString(@"N");
	}
}
