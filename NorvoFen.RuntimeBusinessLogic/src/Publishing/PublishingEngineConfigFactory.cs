/*
 * Builds and configures the publishing engine for one publishing server.
 * GetPublishingConfiguration turns the server's protocol into a configuration object, filled from
 * the server's settings, the application's config file and the website's address.
 * GetConfiguredPublishingEngine then picks the engine class by the type of that configuration,
 * gives it the event sink and configures it. The engine is returned unopened.
 */
namespace NorvoFen.RuntimeBusinessLogic.Publishing
{
	using System;
	using System.Configuration;
	using System.Linq;
	using NorvoFen.RuntimeBase.Configuration;
	using NorvoFen.RuntimeBusinessLogic.Publishing.Testing;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;
	using SyvaZa.Runtime.Configuration;
	using SyvaZa.Runtime.Main;
	using SyvaZa.Runtime.Protocols.Base;
	using SyvaZa.Runtime.Protocols.ExternalProtocol;
	using SyvaZa.Runtime.Protocols.FileProtocol;
	using SyvaZa.Runtime.Protocols.FtpProtocol;
	using SyvaZa.Runtime.Protocols.ProducerHostingProtocol;
	using SyvaZa.Runtime.Protocols.SatelliteFileTransferProtocol;
	using SyvaZa.Runtime.Protocols.SftpProtocol;

	/// <summary>
	/// Makes the publishing engine of a publishing server, configured with all of the server's
	/// settings (TLS, SSH, proxy, hosting account, PHP keys, external programs).
	/// </summary>
	public sealed class PublishingEngineConfigFactory
	{
		/// <summary>The web service of the maker's hosting; the setting points it elsewhere (a local stand-in).</summary>
		public static string ProducerHostingWebServiceUrl =>
			ConfigurationManager.AppSettings[@"ProducerHostingWebServiceUrl"] ?? @"http://127.0.0.1:8731/WebServices/HostingService.asmx";

		private readonly WebPublishingServer _server;
		private readonly IWwwAddressHolder _wwwAddressHolder;
		/// <summary>
		/// Never null after construction: a missing sink is replaced by a NullEventSink, whose
		/// handlers do nothing, so engines always have one to call.
		/// </summary>
		private readonly IPublishingEventSink _eventSink;

		public PublishingEngineConfigFactory(
			WebPublishingServer publishingServer,
			IWwwAddressHolder wwwAddressHolder = null,
			IPublishingEventSink publishingEventSink = null)
		{
			_server = publishingServer ?? throw new ArgumentNullException(nameof(publishingServer));
			// May be null; only the PHP file transfer needs the address, and it throws without
			// one.
			_wwwAddressHolder = wwwAddressHolder;
			_eventSink = publishingEventSink ?? new NullEventSink();
		}

		/// <summary>The key an SFTP login uses (the key file or the imported key, with its passphrase); null for a login with the password.</summary>
		internal static FenneTraPrivateKey GetSshPrivateKey(SftpSshSettings settings)
		{
			// A key is built from the certificate and the key file passphrase only when
			// UseCertificate reports true; otherwise the result is null.
			return settings.UseCertificate() ? new FenneTraPrivateKey(settings.GetCertificate(), settings.KeyFilePassphrase) : null;
		}

		/// <summary>The configuration for the server's protocol.</summary>
		public BasePublishingConfiguration GetPublishingConfiguration()
		{
			var server = _server;
			// Each call builds a new configuration; a protocol not listed below throws a
			// PublishingException.
			switch (server.Protocol)
			{
				case WebPublishingProtocolType.FileCopy:
					// Impersonation is switched on exactly when a user name is set, with Domain as
					// the domain.
					return new FileConfiguration
					{
						ServerFolder = server.ServerFolder,
						UserName = server.UserName,
						Password = server.Password,
						DomainName = server.Domain,
						UseImpersonation = !string.IsNullOrEmpty(server.UserName)
					};
				case WebPublishingProtocolType.Ftp:
				case WebPublishingProtocolType.FtpOverSsl:
					// Both FTP kinds share this configuration. A port of zero or less becomes 21.
					// TLS settings go only to FtpOverSsl, as a default FtpTlsSettings when none
					// are stored.
					return new FtpConfiguration
					{
						ServerName = server.ServerName,
						Port = server.Port > 0 ? server.Port : 21,
						UserName = server.UserName,
						Password = server.Password,
						PassiveMode = server.PassiveMode,
						UseCompression = server.UseCompression,
						MaxUploadSpeed = server.MaxTransferRate,
						Proxy = server.PublishingProxy,
						TlsSettings = server.Protocol == WebPublishingProtocolType.FtpOverSsl ? server.TlsSettings ?? new FtpTlsSettings() : null
					};
				case WebPublishingProtocolType.Sftp:
					// A port of zero or less becomes 22; the key comes from GetSshPrivateKey on
					// the same SSH settings.
					return new SftpConfiguration
					{
						ServerName = server.ServerName,
						Port = server.Port > 0 ? server.Port : 22,
						UserName = server.UserName,
						Password = server.Password,
						UseCompression = server.UseCompression,
						MaxUploadSpeed = server.MaxTransferRate,
						Proxy = server.PublishingProxy,
						SftpSshSettings = server.SftpSshSettings,
						SshPrivateKey = GetSshPrivateKey(server.SftpSshSettings),
						DisableSftp4 = server.DisableSftp4,
						EnableRedundantCreateTimeWorkaround = server.EnableRedundantCreateTimeWorkaround
					};
				case WebPublishingProtocolType.ProducerHosting:
					// The API key comes from the application's config file and the account from
					// ProducerHostingSettings, which is read directly and so has to be set for
					// this protocol.
					return new ProducerHostingConfiguration
					{
						ApiKey = ConfigurationManager.AppSettings[@"ProducerHostingApiKey"],
						ProducerUserEMailAddress = server.ProducerHostingSettings.UserName,
						ProducerUserPassword = server.ProducerHostingSettings.Password,
						Expect100Continue = server.ProducerHostingSettings.Expect100Continue,
						Proxy = server.ProducerHostingSettings.Proxy,
						ServerWebServiceUri = ProducerHostingWebServiceUrl
					};
				case WebPublishingProtocolType.PhpFileTransfer:
					// The web service URI is built from the website's address, so a missing
					// address already throws while the configuration is being made.
					return new SatelliteFileTransferConfiguration
					{
						ApiKey1 = server.SatelliteFileTransferSettings.ApiKey1,
						ApiKey2 = server.SatelliteFileTransferSettings.ApiKey2,
						Expect100Continue = server.SatelliteFileTransferSettings.Expect100Continue,
						Proxy = server.SatelliteFileTransferSettings.Proxy,
						// The PHP kit lies in the website's root, so the website's address reaches it.
						ServerWebServiceUri = makeWwwUri(_wwwAddressHolder?.WwwAddress)
					};
				case WebPublishingProtocolType.External:
				{
					var result = new ExternalConfiguration
					{
						UserName = server.UserName,
						Password = server.Password,
						DomainName = server.Domain
					};
					// A null command collection counts as empty. When several commands share a
					// type, the last one wins; a command type not listed leaves nothing set.
					foreach (var command in server.ExternalProcessStartConfigurations ?? new ExternalProcessStartConfigurationExtCollection())
					{
						switch (command.CommandType)
						{
							case ExternalProcessCommandType.SendFile:
								result.SendFileCommand = command;
								break;
							case ExternalProcessCommandType.SendFolder:
								result.SendFolderCommand = command;
								break;
							case ExternalProcessCommandType.RemoveFile:
								result.RemoveFileCommand = command;
								break;
							case ExternalProcessCommandType.RemoveFolder:
								result.RemoveFolderCommand = command;
								break;
						}
					}
					return result;
				}
				default:
					throw new PublishingException($"Das Veröffentlichungsprotokoll „{server.Protocol}“ wird nicht unterstützt.");
			}
		}

		/// <summary>The engine for the server's protocol, configured; the caller opens and disposes it.</summary>
		public BasePublishingEngine GetConfiguredPublishingEngine()
		{
			// The engine class follows the runtime type of the configuration, so each protocol
			// gets the engine that matches the case that built its configuration.
			var configuration = GetPublishingConfiguration();
			BasePublishingEngine engine;
			switch (configuration)
			{
				case FileConfiguration _:
					engine = new FileEngine(_eventSink);
					break;
				case FtpConfiguration _:
					engine = new FtpEngine(_eventSink);
					break;
				case SftpConfiguration _:
					engine = new SftpEngine(_eventSink);
					break;
				case ProducerHostingConfiguration _:
					engine = new ProducerHostingEngine(_eventSink);
					break;
				case SatelliteFileTransferConfiguration _:
					engine = new SatelliteFileTransferEngine(_eventSink);
					break;
				case ExternalConfiguration _:
					engine = new ExternalEngine(_eventSink);
					break;
				default:
					throw new PublishingException($"Das Veröffentlichungsprotokoll „{_server.Protocol}“ wird nicht unterstützt.");
			}

			// Configured before it is returned; opening, closing and disposing are left to the
			// caller.
			engine.Configure(configuration);
			return engine;
		}

		private static string makeWwwUri(string wwwAddress)
		{
			if (string.IsNullOrWhiteSpace(wwwAddress))
			{
				throw new PublishingException("Die Internetadresse der Website ist nicht eingetragen.");
			}

			var address = wwwAddress.Trim();
			if (!address.StartsWith(@"http://", StringComparison.OrdinalIgnoreCase) && !address.StartsWith(@"https://", StringComparison.OrdinalIgnoreCase))
			{
				address = @"http://" + address;
			}
			return address.TrimEnd('/') + @"/";
		}

		/// <summary>Takes the engines' events when the caller wants none.</summary>
		private sealed class NullEventSink : IPublishingEventSink
		{
			public void OnStartUpload(object sender, EventArgs args) { }
			public void OnUploadProgress(object sender, EventArgs args) { }
			public void OnBatchUploadProgress(object sender, EventArgs args) { }
			public void OnEndUpload(object sender, PublishingEventSinkEndUploadArgs args) { }
			public void OnLog(object sender, PublishingEventSinkLogArgs args) { }
		}
	}
}
