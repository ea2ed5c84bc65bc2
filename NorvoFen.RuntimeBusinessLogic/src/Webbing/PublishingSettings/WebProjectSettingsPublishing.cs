/*
 * Reads and writes the project's single publishing server in two layers. Its main connection
 * fields each sit under their own "Publishing." key, and the whole server sits as JSON under
 * "Publishing.Details". Load builds a server from the single keys only when a protocol is stored.
 * If details exist, it then takes the JSON object and puts the single-key values over its fields.
 * Store writes both layers and writes null to every server key when no server is set.
 */
namespace NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings
{
	using System;
	using EltaTor.Common;
	using Newtonsoft.Json;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using SyvaZa.Runtime.Protocols.Base;

	/// <summary>
	/// The publishing settings of a project, kept in the project's database; <see cref="Store"/> writes
	/// them, <see cref="Load"/> reads them again.
	/// </summary>
	public sealed class WebProjectSettingsPublishing
	{
		private const string Prefix = @"Publishing.";
		/// <summary>
		/// The key of the JSON text holding the server's remaining settings (TLS, SSH, proxy,
		/// hosting and others).
		/// </summary>
		private const string DetailsName = @"Details";

		private readonly WebProject _project;

		internal WebProjectSettingsPublishing(WebProject project)
		{
			_project = project;
		}

		/// <summary>The server the website is published to; null while none is set up.</summary>
		public WebPublishingServer PublishingServer { get; set; }

		/// <summary>
		/// Gives the same object as PublishingServer.
		/// </summary>
		public WebPublishingServer PrimaryPublishingServer => PublishingServer;

		public bool DidEverShowPublishDialogSuccessfully { get; set; }

		public void Load()
		{
			// The stored protocol decides whether a server exists at all. Missing or empty text
			// means no server, and the details are then ignored.
			var protocol = _project.ReadSetting(Prefix + nameof(WebPublishingServer.Protocol));
			// Enum.Parse throws on text that names no member of the protocol enum.
			PublishingServer = string.IsNullOrEmpty(protocol)
				? null
				: new WebPublishingServer(_project)
				{
					Protocol = (WebPublishingProtocolType) Enum.Parse(typeof(WebPublishingProtocolType), protocol),
					ServerName = _project.ReadSetting(Prefix + nameof(WebPublishingServer.ServerName)),
					Port = ConvertHelper.ToInt32(_project.ReadSetting(Prefix + nameof(WebPublishingServer.Port)), 0),
					UserName = _project.ReadSetting(Prefix + nameof(WebPublishingServer.UserName)),
					Password = _project.ReadSetting(Prefix + nameof(WebPublishingServer.Password)),
					PassiveMode = (PassiveMode) ConvertHelper.ToInt32(_project.ReadSetting(Prefix + nameof(WebPublishingServer.PassiveMode)), 0),
					ServerFolder = _project.ReadSetting(Prefix + nameof(WebPublishingServer.ServerFolder))
				};
			var details = _project.ReadSetting(Prefix + DetailsName);
			if (PublishingServer != null && !string.IsNullOrEmpty(details))
			{
				// The rest of the server's settings (TLS, SSH, proxy, hosting ...), kept as one text.
				var stored = JsonConvert.DeserializeObject<WebPublishingServer>(details, WebPublishingServer.JsonSettings);
				// The single keys take priority over the copies of the same fields inside the
				// JSON.
				stored.Protocol = PublishingServer.Protocol;
				stored.ServerName = PublishingServer.ServerName;
				stored.Port = PublishingServer.Port;
				stored.UserName = PublishingServer.UserName;
				stored.Password = PublishingServer.Password;
				stored.PassiveMode = PublishingServer.PassiveMode;
				stored.ServerFolder = PublishingServer.ServerFolder;
				// The JSON leaves out WebProject, and the parameterless constructor passes null,
				// so the project has to be set again here.
				stored.WebProject = _project;
				PublishingServer = stored;
			}
			DidEverShowPublishDialogSuccessfully = ConvertHelper.ToBoolean(_project.ReadSetting(Prefix + nameof(DidEverShowPublishDialogSuccessfully)), false);
		}

		public void Store()
		{
			// With a null server, each ?. below yields null, so every server key is written as
			// null.
			var server = PublishingServer;
			_project.WriteSetting(Prefix + nameof(WebPublishingServer.Protocol), server?.Protocol.ToString());
			_project.WriteSetting(Prefix + nameof(WebPublishingServer.ServerName), server?.ServerName);
			_project.WriteSetting(Prefix + nameof(WebPublishingServer.Port), server?.Port.ToString());
			_project.WriteSetting(Prefix + nameof(WebPublishingServer.UserName), server?.UserName);
			_project.WriteSetting(Prefix + nameof(WebPublishingServer.Password), server?.Password);
			_project.WriteSetting(Prefix + nameof(WebPublishingServer.PassiveMode), server == null ? null : ((int) server.PassiveMode).ToString());
			_project.WriteSetting(Prefix + nameof(WebPublishingServer.ServerFolder), server?.ServerFolder);
			// ToJson also holds the fields written singly above, which Load then overwrites from
			// those keys.
			_project.WriteSetting(Prefix + DetailsName, server?.ToJson());
			_project.WriteSetting(Prefix + nameof(DidEverShowPublishDialogSuccessfully), DidEverShowPublishDialogSuccessfully.ToString());
		}
	}
}
