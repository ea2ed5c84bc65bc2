namespace NorvoFen.RuntimeBusinessLogic.ServerBackend.RemoteWebApi
{
	using System.Net;
	using EltaTor.Common.IO;
	using NorvoFen.RuntimeBusinessLogic.FolderStorages;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>Tells the user how a call to the server backend goes; immediately: show the text at once.</summary>
	public delegate void ProgressReporter(bool immediately, string text);

	/// <summary>The call to make, handed the web client to make it with.</summary>
	public delegate void ServerBackendWebApiCalleeDelegate(WebClient webClient);

	/// <summary>
	/// Makes a call to the server backend on behalf of the business layer: with the program's web
	/// client (its proxy settings) and its error handling.
	/// </summary>
	public interface IServerBackendWebApiCallingExecutor
	{
		void DoCallServerBackendWebApi(ServerBackendWebApiCalleeDelegate del);
	}

	/// <summary>What a call to the server backend of a project's website needs.</summary>
	public partial class ServerBackendWebApiCallerInformation
	{
		public WebProject Project { get; set; }

		/// <summary>The website ("https://www.example.org"), whose backend is called.</summary>
		public string WwwAddressWithProtocol { get; set; }

		public IGlobalFolderEnvironment GlobalFolderEnvironment { get; set; }

		public IServerBackendWebApiCallingExecutor ServerBackendWebApiCallingExecutor { get; set; }

		public Cancelable Cancelable { get; set; }

		public ProgressReporter ProgressReporter { get; set; }
	}
}
