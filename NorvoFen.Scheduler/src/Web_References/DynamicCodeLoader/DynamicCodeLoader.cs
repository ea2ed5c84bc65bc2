// The client proxy of the backend's SOAP service "DynamicCodeLoader" (the web reference the project's
// build generated from the service description; written again from its callers).
using System;
using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace NorvoFen.Scheduler.DynamicCodeLoader
{
	/// <summary>
	/// Binds this proxy to the service's SOAP port, named in the namespace held in Ns.
	/// </summary>
	[WebServiceBinding(Name = "DynamicCodeLoaderSoap", Namespace = Ns)]
	[DesignerCategory("code")]
	public class DynamicCodeLoader : SoapHttpClientProtocol
	{
		/// <summary>
		/// Ns serves as both the SOAP action prefix and the XML namespace of every type in this
		/// proxy, so all of them must agree with the service.
		/// </summary>
		public const string Ns = "http://www.product-site.example/webservices/";

		/// <summary>
		/// The endpoint URL is read from application settings on each construction, and can be
		/// changed afterwards through Url.
		/// </summary>
		public DynamicCodeLoader()
		{
			Url = Properties.Settings.Default.producer_scheduler_DynamicCodeLoader_DynamicCodeLoader;
		}

		/// <summary>
		/// The SOAPAction is Ns followed by the method name. The request is sent as a literal
		/// document, wrapped in an element named after the operation.
		/// </summary>
		[SoapDocumentMethod(Ns + "CheckDownloadModule", RequestNamespace = Ns, ResponseNamespace = Ns, Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public DynamicCodeLoaderResult CheckDownloadModule(DynamicCodeLoaderInformation information)
		{
			// Invoke returns the decoded out values, and the first element is the operation's
			// return value.
			var results = Invoke("CheckDownloadModule", new object[] { information });
			return (DynamicCodeLoaderResult)results[0];
		}
	}

	[Serializable]
	[XmlType(Namespace = DynamicCodeLoader.Ns)]
	public class DynamicCodeLoaderInformation
	{
		/// <summary>
		/// The environment snapshot is the same shape as the one the other proxies send, but it is
		/// this namespace's own class.
		/// </summary>
		public SafeApplicationEnvironmentInformation EnvironmentInfo { get; set; }
		public string ModuleName { get; set; }
		public string HaveVersionNumber { get; set; }
		public DateTime HaveVersionDate { get; set; }
	}

	[Serializable]
	[XmlType(Namespace = DynamicCodeLoader.Ns)]
	public class DynamicCodeLoaderResult
	{
		/// <summary>
		/// A reply marked as up to date may leave the remaining fields unset.
		/// </summary>
		public bool YourVersionIsUpToDate { get; set; }
		public long ContentFileSize { get; set; }
		public string ContentFileName { get; set; }
		public string DirectDownloadFromUrl { get; set; }
	}

	[Serializable]
	[XmlType(Namespace = DynamicCodeLoader.Ns)]
	public class SafeApplicationEnvironmentInformation
	{
		public string LicenseKey { get; set; }
		public string NetVersion { get; set; }
		public string UsedUILanguage3 { get; set; }
		public DateTime VersionDate { get; set; }
		public string VersionNo { get; set; }
		public int CurrentCultureLCID { get; set; }
		public int CurrentUICultureLCID { get; set; }
		public string OS { get; set; }
		public bool Is64BitOperatingSystem { get; set; }
		public bool Is64BitProcess { get; set; }
	}
}
