// The client proxy of the backend's SOAP service "OnlineArticleGroupLibrary" (the web reference the project's build
// generated from the service description; written again from its callers). Its address is set by
// WebServiceManager from the "backendUrl" setting; stubs/BackendServices answers it on this machine.
using System;
using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using NorvoFen.Main.CumulatedComponentsUpgrader;

namespace NorvoFen.Main.OnlineArticleGroupLibrary
{
    [WebServiceBinding(Name = "OnlineArticleGroupLibrarySoap", Namespace = Ns)]
    [DesignerCategory("code")]
    public class OnlineArticleGroupLibrary : SoapHttpClientProtocol
    {
        public const string Ns = "http://www.product-site.example/webservices/";

        public OnlineArticleGroupLibrary()
        {
            Url = "https://backend.product-site.example/WebServices/OnlineArticleGroupLibrary.asmx";
        }

        [SoapDocumentMethod(Ns + "CheckDownloadArticleGroup", RequestNamespace = Ns, ResponseNamespace = Ns, Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public OnlineArticleGroupLibraryDownloadArticleGroupResult CheckDownloadArticleGroup(OnlineArticleGroupLibraryDownloadArticleGroupInformation information)
        {
            var results = Invoke("CheckDownloadArticleGroup", new object[] { information });
            return (OnlineArticleGroupLibraryDownloadArticleGroupResult)results[0];
        }
    }

    /// <summary>What the client has: its article groups with their versions.</summary>
    [Serializable]
    [XmlType(Namespace = OnlineArticleGroupLibrary.Ns)]
    public class OnlineArticleGroupLibraryDownloadArticleGroupInformation
    {
        public SafeApplicationEnvironmentInformation EnvironmentInfo { get; set; }
        public OnlineArticleGroupLibrarySingleArticleGroupInfo[] ArticleGroupInfos { get; set; }
        public bool DoNotAddOthers { get; set; }
    }

    /// <summary>The article groups to update or add.</summary>
    [Serializable]
    [XmlType(Namespace = OnlineArticleGroupLibrary.Ns)]
    public class OnlineArticleGroupLibraryDownloadArticleGroupResult
    {
        public OnlineArticleGroupLibrarySingleArticleGroupResult[] ArticleGroupResults { get; set; }
        public InfoValue[] AdditionalInfos { get; set; }
    }
}
