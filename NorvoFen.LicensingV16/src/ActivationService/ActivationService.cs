/*
 * Client proxy of the licence server's LicensingAndActivationService (ASMX, SOAP document/literal):
 * the V14 contract takes one request object per call. Its address comes from the settings and is
 * replaced through the caller's ILicensingCallback.
 */
namespace NorvoFen.LicensingV16.ActivationService {
	using System.Web.Services;
	using System.Web.Services.Protocols;
	using System.Xml.Serialization;
	
	
	/// <summary>
	/// Makes the debugger step over the proxy's members.
	/// </summary>
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Web.Services.WebServiceBindingAttribute(Name="LicensingAndActivationServiceSoap", Namespace="http://webservices.licensing-vendor.example/licensing")]
	public class LicensingAndActivationService : System.Web.Services.Protocols.SoapHttpClientProtocol {
		
		/// <summary>
		/// The address is read from the settings when the proxy is constructed. Url can still be
		/// assigned afterwards, and the new value applies to the calls that follow.
		/// </summary>
		public LicensingAndActivationService() {
			this.Url = global::NorvoFen.LicensingV16.Properties.Settings.Default.NorvoFen_LicensingV16_ActivationService_LicensingAndActivationService;
		}
		
		/// <summary>
		/// Wrapped literal style: the request element is named after the method and holds the
		/// information object as its only child, and the reply's result comes back as the first
		/// array element.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://webservices.licensing-vendor.example/licensing/ActivateLicense", RequestNamespace="http://webservices.licensing-vendor.example/licensing", ResponseNamespace="http://webservices.licensing-vendor.example/licensing", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public LicenseActivationActivateResult ActivateLicense(LicenseActivationActivateInformation information) {
			// Invoke blocks until the reply arrives. It throws a SoapException on a server fault,
			// or a WebException when the connection fails.
			object[] results = this.Invoke("ActivateLicense", new object[] {
						information});
			return ((LicenseActivationActivateResult)(results[0]));
		}
		
		/// <summary>
		/// There is no return value, so success shows only as the absence of an exception from
		/// Invoke.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://webservices.licensing-vendor.example/licensing/DeactivateLicense", RequestNamespace="http://webservices.licensing-vendor.example/licensing", ResponseNamespace="http://webservices.licensing-vendor.example/licensing", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public void DeactivateLicense(LicenseActivationDeactivateInformation information) {
			this.Invoke("DeactivateLicense", new object[] {
						information});
		}
	}
	
	/// <summary>
	/// XmlType puts this type in the service namespace so its elements match the server's schema;
	/// each property is serialized as an element of the same name.
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.licensing-vendor.example/licensing")]
	public class LicenseActivationActivateInformation {
		public string LicenseKey { get; set; }
		public string InstallationID { get; set; }
		/// <summary>
		/// Serialized as a sequence of InfoValue elements; a null array is left out of the request.
		/// </summary>
		public InfoValue[] AdditionalInfos { get; set; }
	}
	
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.licensing-vendor.example/licensing")]
	public class LicenseActivationDeactivateInformation {
		public string LicenseKey { get; set; }
		public string InstallationID { get; set; }
	}
	
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.licensing-vendor.example/licensing")]
	public class LicenseActivationActivateResult {
		/// <summary>
		/// The only value that ActivateLicense returns.
		/// </summary>
		public string ActivationKey { get; set; }
	}
	
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.licensing-vendor.example/licensing")]
	public class InfoValue {
		/// <summary>
		/// Carries one key and value pair of the additional information sent with an activation.
		/// </summary>
		public string Key { get; set; }
		public string Value { get; set; }
	}
}
