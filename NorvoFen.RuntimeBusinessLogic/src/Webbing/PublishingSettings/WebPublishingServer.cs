namespace NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings
{
	using System;
	using System.Reflection;
	using Newtonsoft.Json;
	using Newtonsoft.Json.Serialization;
	using NorvoFen.RuntimeBase.Configuration;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Base;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using SyvaZa.Runtime.Protocols.Base;
	using SyvaZa.Runtime.Protocols.FtpProtocol;
	using SyvaZa.Runtime.Protocols.SftpProtocol;
	using SyvaZa.Runtime.Proxy;

	/// <summary>A web server the website is published to.</summary>
	public sealed class WebPublishingServer : WebEntityBase
	{
		public WebPublishingServer()
			: base(null)
		{
		}

		public WebPublishingServer(WebProject webProject)
			: base(webProject)
		{
		}

		/// <summary>Tells apart copies of a server (the wizard tests a copy under a new ID).</summary>
		public Guid ID { get; set; }

		public WebPublishingProtocolType Protocol { get; set; }

		/// <summary>The same as <see cref="Protocol"/>, under the name the wizard pages use.</summary>
		[JsonIgnore]
		public WebPublishingProtocolType WebPublishingProtocol
		{
			get => Protocol;
			set => Protocol = value;
		}

		/// <summary>The host name or address (not used by <see cref="WebPublishingProtocolType.FileCopy"/>).</summary>
		public string ServerName { get; set; }

		/// <summary>The port; 0 for the protocol's usual one.</summary>
		public int Port { get; set; }

		public string UserName { get; set; }

		public string Password { get; set; }

		/// <summary>The Windows domain of <see cref="UserName"/> (file copy and external programs).</summary>
		public string Domain { get; set; }

		public PassiveMode PassiveMode { get; set; }

		/// <summary>The folder on the server that receives the website (for <see cref="WebPublishingProtocolType.FileCopy"/> a local or UNC folder).</summary>
		public string ServerFolder { get; set; }

		public WebPublishingProtocolUploadBlockStyle UploadBlockStyle { get; set; }

		public bool UseCompression { get; set; }

		/// <summary>The upload speed limit in bytes per second; 0 for none.</summary>
		public int MaxTransferRate { get; set; }

		public bool UseProxy { get; set; }

		public ProxyType ProxyType { get; set; }

		public string ProxyName { get; set; }

		public int ProxyPort { get; set; }

		public string ProxyUserName { get; set; }

		public string ProxyPassword { get; set; }

		public bool DisableSftp4 { get; set; }

		public bool EnableRedundantCreateTimeWorkaround { get; set; }

		public FtpTlsSettings TlsSettings { get; set; } = new FtpTlsSettings();

		public SftpSshSettings SftpSshSettings { get; set; } = new SftpSshSettings();

		public ProducerHostingSettings ProducerHostingSettings { get; set; } = new ProducerHostingSettings();

		public SatelliteFileTransferSettings SatelliteFileTransferSettings { get; set; } = new SatelliteFileTransferSettings();

		public ExternalProcessStartConfigurationExtCollection ExternalProcessStartConfigurations { get; set; }

		/// <summary>The proxy of <see cref="UseProxy"/> as the engines take it; null without one.</summary>
		[JsonIgnore]
		public PublishingProxy PublishingProxy =>
			UseProxy && !string.IsNullOrEmpty(ProxyName)
				? new PublishingProxy { Type = ProxyType, Host = ProxyName, Port = ProxyPort, UserName = ProxyUserName, Password = ProxyPassword }
				: null;

		public void AutoGenerateID()
		{
			ID = Guid.NewGuid();
		}

		/// <summary>Takes over every setting of the other server (its project and ID stay).</summary>
		public void CopyFrom(WebPublishingServer source)
		{
			if (source == null) throw new ArgumentNullException(nameof(source));

			var id = ID;
			var webProject = WebProject;
			JsonConvert.PopulateObject(JsonConvert.SerializeObject(source, JsonSettings), this, JsonSettings);
			ID = id;
			WebProject = webProject ?? source.WebProject;
			ProducerHostingSettings.SetProxySettings(source.ProducerHostingSettings?.Proxy);
			SatelliteFileTransferSettings.SetProxySettings(source.SatelliteFileTransferSettings?.Proxy);
		}

		/// <summary>A copy with the same ID.</summary>
		public WebPublishingServer Clone()
		{
			return Clone(WebProject);
		}

		/// <summary>A copy with the same ID, belonging to <paramref name="webProject"/>.</summary>
		public WebPublishingServer Clone(WebProject webProject)
		{
			var result = new WebPublishingServer(webProject);
			result.CopyFrom(this);
			result.ID = ID;
			return result;
		}

		/// <summary>
		/// Whether the web server's abilities (PHP and the like) can be tested: a test script is
		/// placed into the server's folder and then fetched through the website's address, which
		/// needs a protocol that writes into the web server's folder.
		/// </summary>
		public bool CanCheckServerRequirements()
		{
			switch (Protocol)
			{
				case WebPublishingProtocolType.Ftp:
				case WebPublishingProtocolType.FtpOverSsl:
				case WebPublishingProtocolType.Sftp:
				case WebPublishingProtocolType.FileCopy:
					return true;
				default:
					return false;
			}
		}

		internal static readonly JsonSerializerSettings JsonSettings = new JsonSerializerSettings
		{
			ObjectCreationHandling = ObjectCreationHandling.Replace,
			TypeNameHandling = TypeNameHandling.None,
			ContractResolver = new WithoutProjectResolver()
		};

		/// <summary>Leaves out the project a server belongs to.</summary>
		private sealed class WithoutProjectResolver : DefaultContractResolver
		{
			protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
			{
				var property = base.CreateProperty(member, memberSerialization);
				if (property.PropertyName == nameof(WebEntityBase.WebProject) && property.DeclaringType == typeof(WebEntityBase))
				{
					property.Ignored = true;
				}
				return property;
			}
		}

		internal string ToJson() => JsonConvert.SerializeObject(this, JsonSettings);
	}
}
