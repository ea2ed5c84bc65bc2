// The client proxy of the backend's SOAP service "OnlineLayoutLibrary" (the web reference the project's build
// generated from the service description; written again from its callers). Its address is set by
// WebServiceManager from the "backendUrl" setting; stubs/BackendServices answers it on this machine.
using System;
using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using NorvoFen.Main.CumulatedComponentsUpgrader;

namespace NorvoFen.Main.OnlineLayoutLibrary
{
    [WebServiceBinding(Name = "OnlineLayoutLibrarySoap", Namespace = Ns)]
    [DesignerCategory("code")]
    public class OnlineLayoutLibrary : SoapHttpClientProtocol
    {
        public const string Ns = "http://www.product-site.example/webservices/";

        public OnlineLayoutLibrary()
        {
            Url = "https://backend.product-site.example/WebServices/OnlineLayoutLibrary.asmx";
        }

        [SoapDocumentMethod(Ns + "CheckDownloadLayout", RequestNamespace = Ns, ResponseNamespace = Ns, Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public OnlineLayoutLibraryDownloadLayoutResult CheckDownloadLayout(OnlineLayoutLibraryDownloadLayoutInformation information)
        {
            var results = Invoke("CheckDownloadLayout", new object[] { information });
            return (OnlineLayoutLibraryDownloadLayoutResult)results[0];
        }
    }

    /// <summary>What the client has: its layouts (or one layout by its folder name) with their versions.</summary>
    [Serializable]
    [XmlType(Namespace = OnlineLayoutLibrary.Ns)]
    public class OnlineLayoutLibraryDownloadLayoutInformation
    {
        public SafeApplicationEnvironmentInformation EnvironmentInfo { get; set; }
        public OnlineLayoutLibrarySingleLayoutInfo[] LayoutInfos { get; set; }
        public string LayoutFolderName { get; set; }
        public string HaveLayoutVersionNumber { get; set; }
        public bool IsIncomplete { get; set; }
        public bool WantSingleElementOnly { get; set; }
        public bool DontAddNewElements { get; set; }
    }

    /// <summary>The layouts to update or add.</summary>
    [Serializable]
    [XmlType(Namespace = OnlineLayoutLibrary.Ns)]
    public class OnlineLayoutLibraryDownloadLayoutResult
    {
        public OnlineLayoutLibrarySingleLayoutResult[] LayoutResults { get; set; }
        public InfoValue[] AdditionalInfos { get; set; }

        // A request for one layout (LayoutFolderName) is answered by the first result; with none,
        // nothing newer is on offer.
        [XmlIgnore]
        public bool NotAllowedToSelectLayout => LayoutResults != null && LayoutResults.Length > 0 && LayoutResults[0].NotAllowedToSelectLayout;

        [XmlIgnore]
        public bool YourVersionIsUpToDate => LayoutResults == null || LayoutResults.Length == 0 || LayoutResults[0].YourVersionIsUpToDate;

        [XmlIgnore]
        public byte[] ContentBytes => LayoutResults != null && LayoutResults.Length > 0 ? LayoutResults[0].ContentBytes : null;
    }
}
