namespace NorvoFen.RuntimeBusinessLogic.Publishing
{
	using System;
	using NorvoFen.RuntimeBusinessLogic.FolderStorages;
	using NorvoFen.RuntimeBusinessLogic.Publishing.Testing;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;
	using SyvaZa.Runtime.Protocols.SatelliteFileTransferProtocol;
	using ZetaLongPaths;

	/// <summary>
	/// Makes the package of PHP files the user copies onto the web server for the satellite file
	/// transfer: the program's PHP kit with the server's API keys filled in.
	/// </summary>
	public sealed class SatelliteFileTransferPublishPackageCreator
	{
		/// <summary>The folder beside the program that holds the kit ("PHP" inside).</summary>
		public static ZlpDirectoryInfo ServerFilesBaseFolder =>
			new ZlpDirectoryInfo(AppDomain.CurrentDomain.BaseDirectory).CombineDirectory(@"SatelliteFileTransfer");

		private readonly WebPublishingServer _server;
		private readonly IWwwAddressHolder _wwwAddressHolder;
		private readonly string _apiKey1;
		private readonly string _apiKey2;
		private readonly IGlobalFolderEnvironment _globalFolderEnvironment;

		public SatelliteFileTransferPublishPackageCreator(
			WebPublishingServer server,
			IWwwAddressHolder wwwAddressHolder,
			string apiKey1,
			string apiKey2,
			IGlobalFolderEnvironment globalFolderEnvironment)
		{
			_server = server ?? throw new ArgumentNullException(nameof(server));
			_wwwAddressHolder = wwwAddressHolder;
			_apiKey1 = apiKey1;
			_apiKey2 = apiKey2;
			_globalFolderEnvironment = globalFolderEnvironment;
		}

		/// <summary>Makes the package; returns the folder that holds it.</summary>
		public ZlpDirectoryInfo Create()
		{
			var engine = (SatelliteFileTransferEngine) new PublishingEngineConfigFactory(_server, _wwwAddressHolder).GetConfiguredPublishingEngine();
			using (engine)
			{
				var result = engine.CreatePublishPackage(new SatelliteFileTransferPublishPackageCreationInformation
				{
					ServerFilesBaseFolderPath = ServerFilesBaseFolder.FullName,
					ApiKey1 = _apiKey1,
					ApiKey2 = _apiKey2
				});
				return new ZlpDirectoryInfo(result.FolderPath);
			}
		}
	}
}
