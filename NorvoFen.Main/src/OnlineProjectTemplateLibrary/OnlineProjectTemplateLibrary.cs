// The client proxy of the backend's SOAP service "OnlineProjectTemplateLibrary" (the web reference the project's build
// generated from the service description; written again from its callers). Its address is set by
// WebServiceManager from the "backendUrl" setting; stubs/BackendServices answers it on this machine.
using System;
using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using NorvoFen.Main.CumulatedComponentsUpgrader;

namespace NorvoFen.Main.OnlineProjectTemplateLibrary
{
    [WebServiceBinding(Name = "OnlineProjectTemplateLibrarySoap", Namespace = Ns)]
    [DesignerCategory("code")]
    public class OnlineProjectTemplateLibrary : SoapHttpClientProtocol
    {
        public const string Ns = "http://www.product-site.example/webservices/";

        public OnlineProjectTemplateLibrary()
        {
            Url = "https://backend.product-site.example/WebServices/OnlineProjectTemplateLibrary.asmx";
        }

        [SoapDocumentMethod(Ns + "CheckDownloadProjectTemplate", RequestNamespace = Ns, ResponseNamespace = Ns, Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public OnlineProjectTemplateLibraryDownloadProjectTemplateResult CheckDownloadProjectTemplate(OnlineProjectTemplateLibraryDownloadProjectTemplateInformation information)
        {
            var results = Invoke("CheckDownloadProjectTemplate", new object[] { information });
            return (OnlineProjectTemplateLibraryDownloadProjectTemplateResult)results[0];
        }
    }

    /// <summary>What the client has: its project templates with their versions.</summary>
    [Serializable]
    [XmlType(Namespace = OnlineProjectTemplateLibrary.Ns)]
    public class OnlineProjectTemplateLibraryDownloadProjectTemplateInformation
    {
        public SafeApplicationEnvironmentInformation EnvironmentInfo { get; set; }
        public OnlineProjectTemplateLibrarySingleProjectTemplateInfo[] ProjectTemplateInfos { get; set; }
        public bool WantSingleElementOnly { get; set; }
        public bool DontAddNewElements { get; set; }
    }

    /// <summary>The project templates of the client, for the question whether updates are there.</summary>
    [Serializable]
    [XmlType(Namespace = OnlineProjectTemplateLibrary.Ns)]
    public class OnlineProjectTemplateLibraryIsUpdatePresentInformation
    {
        public SafeApplicationEnvironmentInformation EnvironmentInfo { get; set; }
        public OnlineProjectTemplateLibrarySingleProjectTemplateInfo[] ProjectTemplateInfos { get; set; }
    }

    /// <summary>The project templates to update or add.</summary>
    [Serializable]
    [XmlType(Namespace = OnlineProjectTemplateLibrary.Ns)]
    public class OnlineProjectTemplateLibraryDownloadProjectTemplateResult
    {
        public OnlineProjectTemplateLibrarySingleProjectTemplateResult[] ProjectTemplateResults { get; set; }
        public InfoValue[] AdditionalInfos { get; set; }
    }
}
