namespace NorvoFen.RuntimeBusinessLogic.ServerBackend.RemoteWebApiModels
{
	/// <summary>What the server backend answers to a sign-on: the addresses of its dashboard pages.</summary>
	public class ServerBackendRemoteWebApiAuthenticationResultModel
	{
		public string Url { get; set; }

		public string DownloadCredentialsUrl { get; set; }
	}
}
