namespace NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings
{
	using System.Net;
	using Newtonsoft.Json;

	/// <summary>The account at the maker's hosting that a publishing server sends to.</summary>
	public sealed class ProducerHostingSettings
	{
		public string UserName { get; set; }

		public string Password { get; set; }

		public bool Expect100Continue { get; set; }

		/// <summary>The subdomain the user asked for at the hosting.</summary>
		public string DesiredSubdomain { get; set; }

		/// <summary>The proxy the hosting's web service is reached through; not stored.</summary>
		[JsonIgnore]
		public IWebProxy Proxy { get; private set; }

		public void SetProxySettings(IWebProxy webProxy)
		{
			Proxy = webProxy;
		}

		public ProducerHostingSettings Clone()
		{
			return (ProducerHostingSettings) MemberwiseClone();
		}
	}
}
