namespace NorvoFen.RuntimeBusinessLogic.ServerBackend.RemoteWebApi
{
	using System;
	using NorvoFen.RuntimeBusinessLogic.ServerBackend.Controllers;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	public partial class ServerBackendWebApiCallerInformation
	{
		/// <summary>Closes the project's database while its files go to or come from the server; null when it stays open.</summary>
		public IntelliDatabaseAutoCloseAndOpener DatabaseCloserAndOpener { get; set; }

		/// <summary>Makes the context for a project that comes new from the server.</summary>
		public Func<WebProjectContext> CreateWebProjectContext { get; set; }
	}
}
