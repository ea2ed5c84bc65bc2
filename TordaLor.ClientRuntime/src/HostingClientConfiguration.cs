using System;
using System.Net;

namespace TordaLor.ClientRuntime
{
	/// <summary>
	/// Konfiguration des Hosting-Clients.
	/// </summary>
	public class HostingClientConfiguration
	{
		public HostingClientConfiguration()
		{
			Expect100Continue = true;
		}

		public string ApiKey { get; set; }

		public string ProducerUserEMailAddress { get; set; }

		public string ProducerUserPassword { get; set; }

		/// <summary>
		/// URL des Hosting-Webservices.
		/// </summary>
		public Uri ServerWebServiceUri { get; set; }

		public IClientProgressNotify ProgressNotify { get; set; }

		public IWebProxy Proxy { get; set; }

		public bool Expect100Continue { get; set; }
	}
}
