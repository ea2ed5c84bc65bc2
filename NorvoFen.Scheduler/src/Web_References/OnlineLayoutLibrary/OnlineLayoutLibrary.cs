// The client proxy of the backend's SOAP service "OnlineLayoutLibrary" (the web reference the project's
// build generated from the service description; written again from its callers).
using System;
using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace NorvoFen.Scheduler.OnlineLayoutLibrary
{
	/// <summary>
	/// Binds this proxy to the layout library SOAP port in the namespace held in Ns.
	/// </summary>
	[WebServiceBinding(Name = "OnlineLayoutLibrarySoap", Namespace = Ns)]
	[DesignerCategory("code")]
	public class OnlineLayoutLibrary : SoapHttpClientProtocol
	{
		public const string Ns = "http://www.product-site.example/webservices/";

		/// <summary>
		/// The endpoint URL is read from application settings; LayoutDownloadController obtains its
		/// instance through WebServiceManager.
		/// </summary>
		public OnlineLayoutLibrary()
		{
			Url = Properties.Settings.Default.producer_scheduler_OnlineLayoutLibrary_OnlineLayoutLibrary;
		}

		/// <summary>
		/// One call checks every listed layout and returns the content of all outdated ones
		/// together.
		/// </summary>
		[SoapDocumentMethod(Ns + "CheckDownloadLayout", RequestNamespace = Ns, ResponseNamespace = Ns, Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public OnlineLayoutLibraryDownloadLayoutResult CheckDownloadLayout(OnlineLayoutLibraryDownloadLayoutInformation information)
		{
			var results = Invoke("CheckDownloadLayout", new object[] { information });
			return (OnlineLayoutLibraryDownloadLayoutResult)results[0];
		}
	}

	/// <summary>
	/// The request sent by LayoutDownloadController; it lists zero or one layout.
	/// </summary>
	[Serializable]
	[XmlType(Namespace = OnlineLayoutLibrary.Ns)]
	public class OnlineLayoutLibraryDownloadLayoutInformation
	{
		public SafeApplicationEnvironmentInformation EnvironmentInfo { get; set; }
		public OnlineLayoutLibrarySingleLayoutInfo[] LayoutInfos { get; set; }
	}

	[Serializable]
	[XmlType(Namespace = OnlineLayoutLibrary.Ns)]
	public class OnlineLayoutLibrarySingleLayoutInfo
	{
		/// <summary>
		/// The layout's folder name, which serves as its identifier for the server.
		/// </summary>
		public string LayoutFolderName { get; set; }
		public string HaveLayoutVersionNumber { get; set; }
		/// <summary>
		/// Set to true for a forced download, so the server treats the layout as needing fresh
		/// content.
		/// </summary>
		public bool IsIncomplete { get; set; }
		public bool UseOnlyWhileCheckingForNewLayouts { get; set; }
	}

	[Serializable]
	[XmlType(Namespace = OnlineLayoutLibrary.Ns)]
	public class OnlineLayoutLibraryDownloadLayoutResult
	{
		/// <summary>
		/// May be null or empty, and then the controller returns false without touching the disk.
		/// </summary>
		public OnlineLayoutLibrarySingleLayoutResult[] LayoutResults { get; set; }
		/// <summary>
		/// Reply-wide flags such as __layoutExists and __mustRebuildWebsite, which apply to the
		/// whole call rather than to a single layout.
		/// </summary>
		public InfoValue[] AdditionalInfos { get; set; }
	}

	[Serializable]
	[XmlType(Namespace = OnlineLayoutLibrary.Ns)]
	public class OnlineLayoutLibrarySingleLayoutResult
	{
		public bool YourVersionIsUpToDate { get; set; }
		public bool NotAllowedToSelectLayout { get; set; }
		/// <summary>
		/// A subfolder name relative to the global layouts folder, checked before use to lie
		/// strictly inside it.
		/// </summary>
		public string ContentFolderName { get; set; }
		/// <summary>
		/// The packed layout content, carried as base64 in the XML and unpacked by
		/// DecompressionHelper.
		/// </summary>
		public byte[] ContentBytes { get; set; }
	}

	/// <summary>
	/// Both key and value are plain strings; the controllers match keys case-sensitively and turn
	/// values into booleans.
	/// </summary>
	[Serializable]
	[XmlType(Namespace = OnlineLayoutLibrary.Ns)]
	public class InfoValue
	{
		public string Key { get; set; }
		public string Value { get; set; }
	}

	/// <summary>
	/// A separate class from the same-named types in the other proxy namespaces, so the controller
	/// fills it by copying field by field.
	/// </summary>
	[Serializable]
	[XmlType(Namespace = OnlineLayoutLibrary.Ns)]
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
