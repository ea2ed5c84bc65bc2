// The client proxy of the backend's SOAP service "OnlineWidgetLibrary" (the web reference the project's
// build generated from the service description; written again from its callers).
using System;
using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace NorvoFen.Scheduler.OnlineWidgetLibrary
{
	/// <summary>
	/// The binding name and the Ns namespace are what the service description declares. Ns also
	/// prefixes the SOAP action and is the XML namespace of every data type below, so all of them
	/// have to change together.
	/// </summary>
	[WebServiceBinding(Name = "OnlineWidgetLibrarySoap", Namespace = Ns)]
	[DesignerCategory("code")]
	public class OnlineWidgetLibrary : SoapHttpClientProtocol
	{
		/// <summary>
		/// Used three ways: as the SOAP action prefix, as the request and response namespace, and
		/// as the XmlType namespace of each data class.
		/// </summary>
		public const string Ns = "http://www.product-site.example/webservices/";

		public OnlineWidgetLibrary()
		{
			// The endpoint comes from the application settings, so a different Url setting points
			// the proxy at another server without a rebuild. A caller can still set Url after
			// construction.
			Url = Properties.Settings.Default.producer_scheduler_OnlineWidgetLibrary_OnlineWidgetLibrary;
		}

		/// <summary>
		/// Document/literal, wrapped: the request element is named after the method and holds the
		/// information parameter, and the SOAP action is Ns followed by the method name.
		/// </summary>
		[SoapDocumentMethod(Ns + "CheckDownloadWidgets", RequestNamespace = Ns, ResponseNamespace = Ns, Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public OnlineWidgetLibraryDownloadWidgetResult CheckDownloadWidgets(OnlineWidgetLibraryDownloadWidgetInformation information)
		{
			// Invoke serializes the single argument, sends it and returns the response's values in
			// order. The method's return value is the first entry.
			var results = Invoke("CheckDownloadWidgets", new object[] { information });
			return (OnlineWidgetLibraryDownloadWidgetResult)results[0];
		}
	}

	/// <summary>
	/// XmlSerializer maps only public read/write members, so each data class here exposes plain
	/// get/set properties.
	/// </summary>
	[Serializable]
	[XmlType(Namespace = OnlineWidgetLibrary.Ns)]
	public class OnlineWidgetLibraryDownloadWidgetInformation
	{
		public SafeApplicationEnvironmentInformation EnvironmentInfo { get; set; }
		public OnlineWidgetLibrarySingleWidgetInfo[] WidgetInfos { get; set; }
	}

	[Serializable]
	[XmlType(Namespace = OnlineWidgetLibrary.Ns)]
	public class OnlineWidgetLibrarySingleWidgetInfo
	{
		public string WidgetID { get; set; }
		public string WidgetFolderName { get; set; }
		public string HaveWidgetVersionNumber { get; set; }
		public bool IsIncomplete { get; set; }
	}

	[Serializable]
	[XmlType(Namespace = OnlineWidgetLibrary.Ns)]
	public class OnlineWidgetLibraryDownloadWidgetResult
	{
		public OnlineWidgetLibrarySingleWidgetResult[] WidgetResults { get; set; }
		public InfoValue[] AdditionalInfos { get; set; }
	}

	[Serializable]
	[XmlType(Namespace = OnlineWidgetLibrary.Ns)]
	public class OnlineWidgetLibrarySingleWidgetResult
	{
		public bool YourVersionIsUpToDate { get; set; }
		public bool NotAllowedToSelectWidget { get; set; }
		public string ContentFolderName { get; set; }
		/// <summary>
		/// XmlSerializer writes a byte array as base64 text, so the content travels inline in the
		/// SOAP response.
		/// </summary>
		public byte[] ContentBytes { get; set; }
	}

	[Serializable]
	[XmlType(Namespace = OnlineWidgetLibrary.Ns)]
	public class InfoValue
	{
		public string Key { get; set; }
		public string Value { get; set; }
	}

	[Serializable]
	[XmlType(Namespace = OnlineWidgetLibrary.Ns)]
	public class SafeApplicationEnvironmentInformation
	{
		public string LicenseKey { get; set; }
		public string NetVersion { get; set; }
		public string UsedUILanguage3 { get; set; }
		/// <summary>
		/// Serialized as an xs:dateTime value by XmlSerializer.
		/// </summary>
		public DateTime VersionDate { get; set; }
		public string VersionNo { get; set; }
		public int CurrentCultureLCID { get; set; }
		public int CurrentUICultureLCID { get; set; }
		public string OS { get; set; }
		public bool Is64BitOperatingSystem { get; set; }
		public bool Is64BitProcess { get; set; }
	}
}
