// The client proxy of the backend's SOAP service "OnlineWidgetLibrary" (the web reference the project's build
// generated from the service description; written again from its callers). Its address is set by
// WebServiceManager from the "backendUrl" setting; stubs/BackendServices answers it on this machine.
using System;
using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using NorvoFen.Main.CumulatedComponentsUpgrader;

namespace NorvoFen.Main.OnlineWidgetLibrary
{
    [WebServiceBinding(Name = "OnlineWidgetLibrarySoap", Namespace = Ns)]
    [DesignerCategory("code")]
    public class OnlineWidgetLibrary : SoapHttpClientProtocol
    {
        public const string Ns = "http://www.product-site.example/webservices/";

        public OnlineWidgetLibrary()
        {
            Url = "https://backend.product-site.example/WebServices/OnlineWidgetLibrary.asmx";
        }

        [SoapDocumentMethod(Ns + "CheckDownloadWidgets", RequestNamespace = Ns, ResponseNamespace = Ns, Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public OnlineWidgetLibraryDownloadWidgetResult CheckDownloadWidgets(OnlineWidgetLibraryDownloadWidgetInformation information)
        {
            var results = Invoke("CheckDownloadWidgets", new object[] { information });
            return (OnlineWidgetLibraryDownloadWidgetResult)results[0];
        }
    }

    /// <summary>What the client has: its widgets with their versions.</summary>
    [Serializable]
    [XmlType(Namespace = OnlineWidgetLibrary.Ns)]
    public class OnlineWidgetLibraryDownloadWidgetInformation
    {
        public SafeApplicationEnvironmentInformation EnvironmentInfo { get; set; }
        public OnlineWidgetLibrarySingleWidgetInfo[] WidgetInfos { get; set; }
        public bool WantSingleElementOnly { get; set; }
        public bool DontAddNewElements { get; set; }
    }

    /// <summary>The widgets of the client, for the question whether updates are there.</summary>
    [Serializable]
    [XmlType(Namespace = OnlineWidgetLibrary.Ns)]
    public class OnlineWidgetLibraryIsUpdatePresentInformation
    {
        public SafeApplicationEnvironmentInformation EnvironmentInfo { get; set; }
        public OnlineWidgetLibrarySingleWidgetInfo[] WidgetInfos { get; set; }
    }

    /// <summary>The widgets to update or add.</summary>
    [Serializable]
    [XmlType(Namespace = OnlineWidgetLibrary.Ns)]
    public class OnlineWidgetLibraryDownloadWidgetResult
    {
        public OnlineWidgetLibrarySingleWidgetResult[] WidgetResults { get; set; }
        public InfoValue[] AdditionalInfos { get; set; }
    }
}
