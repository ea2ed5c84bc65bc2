namespace NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings
{
	using SyvaZa.Runtime.Protocols.Base;

	/// <summary>A web server the website is published to.</summary>
	public sealed class WebPublishingServer
	{
		public WebPublishingProtocolType Protocol { get; set; }

		/// <summary>The host name or address (not used by <see cref="WebPublishingProtocolType.FileCopy"/>).</summary>
		public string ServerName { get; set; }

		/// <summary>The port; 0 for the protocol's usual one.</summary>
		public int Port { get; set; }

		public string UserName { get; set; }

		public string Password { get; set; }

		public PassiveMode PassiveMode { get; set; }

		/// <summary>The folder on the server that receives the website (for <see cref="WebPublishingProtocolType.FileCopy"/> a local or UNC folder).</summary>
		public string ServerFolder { get; set; }
	}
}
