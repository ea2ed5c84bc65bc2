// The client proxy of the backend's SOAP service "OnlineLayoutLibrary" (the web reference the project's
// build generated from the service description; written again from its callers).
using System;
using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace NorvoFen.Scheduler.OnlineLayoutLibrary
{
	[WebServiceBinding(Name = "OnlineLayoutLibrarySoap", Namespace = Ns)]
	[DesignerCategory("code")]
	public class OnlineLayoutLibrary : SoapHttpClientProtocol
	{
		public const string Ns = "http://www.product-site.example/webservices/";

		public OnlineLayoutLibrary()
		{
			Url = Properties.Settings.Default.producer_scheduler_OnlineLayoutLibrary_OnlineLayoutLibrary;
		}
	}
}
