namespace NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings
{
	using System.Net;
	using Newtonsoft.Json;

	/// <summary>The keys of the PHP script on the web server that receives the files.</summary>
	public sealed class SatelliteFileTransferSettings
	{
		public string ApiKey1 { get; set; }

		public string ApiKey2 { get; set; }

		public bool Expect100Continue { get; set; } = true;

		/// <summary>Whether the script package for the server was already made.</summary>
		public bool DidCreateServerPackage { get; set; }

		/// <summary>The proxy the script is reached through; not stored.</summary>
		[JsonIgnore]
		public IWebProxy Proxy { get; private set; }

		public void SetProxySettings(IWebProxy webProxy)
		{
			Proxy = webProxy;
		}

		public SatelliteFileTransferSettings Clone()
		{
			return (SatelliteFileTransferSettings) MemberwiseClone();
		}
	}
}
