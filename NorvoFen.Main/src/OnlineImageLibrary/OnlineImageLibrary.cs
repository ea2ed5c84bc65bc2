// The client proxy of the backend's SOAP service "OnlineImageLibrary" (the web reference the project's build
// generated from the service description; written again from its callers). Its address is set by
// WebServiceManager from the "backendUrl" setting; stubs/BackendServices answers it on this machine.
using System;
using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using NorvoFen.Main.CumulatedComponentsUpgrader;

namespace NorvoFen.Main.OnlineImageLibrary
{
    /// <summary>
    /// SOAP client for the image library with four synchronous calls. Each one packs one request
    /// object, sends it through Invoke and casts the first reply element. Every one of the four
    /// request types has both an ApiKey member and an EnvironmentInfo member, so each request
    /// carries both.
    /// </summary>
    [WebServiceBinding(Name = "OnlineImageLibrarySoap", Namespace = Ns)]
    [DesignerCategory("code")]
    public class OnlineImageLibrary : SoapHttpClientProtocol
    {
        /// <summary>
        /// Same text as the misc service's namespace; the XmlType attributes below refer to this
        /// copy.
        /// </summary>
        public const string Ns = "http://www.product-site.example/webservices/";

        public OnlineImageLibrary()
        {
            // Only a default endpoint; each call uses whatever Url holds when it is made.
            Url = "https://backend.product-site.example/WebServices/OnlineImageLibrary.asmx";
        }

        [SoapDocumentMethod(Ns + "Ping", RequestNamespace = Ns, ResponseNamespace = Ns, Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public OnlineImageLibraryPingResult Ping(OnlineImageLibraryPingInformation information)
        {
            // Invoke blocks until the reply arrives and returns its parameters in order, the
            // result object at index 0; a SOAP fault comes out as an exception.
            var results = Invoke("Ping", new object[] { information });
            return (OnlineImageLibraryPingResult)results[0];
        }

        [SoapDocumentMethod(Ns + "GetCategories", RequestNamespace = Ns, ResponseNamespace = Ns, Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public OnlineImageLibraryCategoriesResult GetCategories(OnlineImageLibraryCategoriesInformation information)
        {
            // Same pattern as Ping: one request object in, the first reply element cast out.
            var results = Invoke("GetCategories", new object[] { information });
            return (OnlineImageLibraryCategoriesResult)results[0];
        }

        [SoapDocumentMethod(Ns + "GetImageDefinitions", RequestNamespace = Ns, ResponseNamespace = Ns, Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public OnlineImageLibraryImageDefinitionsResult GetImageDefinitions(OnlineImageLibraryImageDefinitionsInformation information)
        {
            var results = Invoke("GetImageDefinitions", new object[] { information });
            return (OnlineImageLibraryImageDefinitionsResult)results[0];
        }

        [SoapDocumentMethod(Ns + "DownloadImages", RequestNamespace = Ns, ResponseNamespace = Ns, Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public OnlineImageLibraryImageDownloadResult DownloadImages(OnlineImageLibraryImageDownloadInformation information)
        {
            // The reply holds the bytes of every requested image at once, so the whole batch sits
            // in memory after this call returns.
            var results = Invoke("DownloadImages", new object[] { information });
            return (OnlineImageLibraryImageDownloadResult)results[0];
        }
    }

    /// <summary>A named value of an answer of the image library.</summary>
    [Serializable]
    [XmlType(Namespace = OnlineImageLibrary.Ns)]
    public class InfoValue
    {
        /// <summary>
        /// A separate type from NorvoFen.Main.MiscHelper.InfoValue despite the same name and shape;
        /// code that imports both namespaces has to qualify it.
        /// </summary>
        public string Key { get; set; }
        public string Value { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = OnlineImageLibrary.Ns)]
    public class OnlineImageLibraryPingInformation
    {
        public string ApiKey { get; set; }
        public SafeApplicationEnvironmentInformation EnvironmentInfo { get; set; }
        public string Ping { get; set; }
    }

    /// <summary>The answer to a ping: what the library allows this client ("__allowMultiSelect", "__minCharsForSearch", ...).</summary>
    [Serializable]
    [XmlType(Namespace = OnlineImageLibrary.Ns)]
    public class OnlineImageLibraryPingResult
    {
        public string Pong { get; set; }
        /// <summary>
        /// Every value comes back as a string, so a caller has to parse numeric or boolean settings
        /// itself.
        /// </summary>
        public InfoValue[] AdditionalInfos { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = OnlineImageLibrary.Ns)]
    public class OnlineImageLibraryCategoriesInformation
    {
        public string ApiKey { get; set; }
        public SafeApplicationEnvironmentInformation EnvironmentInfo { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = OnlineImageLibrary.Ns)]
    public class OnlineImageLibraryCategory
    {
        public int ID { get; set; }
        public string Name { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = OnlineImageLibrary.Ns)]
    public class OnlineImageLibraryCategoriesResult
    {
        public OnlineImageLibraryCategory[] Categories { get; set; }
    }

    /// <summary>The images of a category, or those a search term finds.</summary>
    [Serializable]
    [XmlType(Namespace = OnlineImageLibrary.Ns)]
    public class OnlineImageLibraryImageDefinitionsInformation
    {
        public string ApiKey { get; set; }
        public SafeApplicationEnvironmentInformation EnvironmentInfo { get; set; }
        /// <summary>
        /// Both members go into every request: CategoryID is an int and is written even when 0,
        /// while a null SearchTerm is left out of the message.
        /// </summary>
        public int CategoryID { get; set; }
        public string SearchTerm { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = OnlineImageLibrary.Ns)]
    public class OnlineImageLibraryImageDefinition
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string FileName { get; set; }
        /// <summary>
        /// A long, so file sizes above int.MaxValue (about 2 GB) still fit.
        /// </summary>
        public long FileSize { get; set; }
        public int FullWidthPixel { get; set; }
        public int FullHeightPixel { get; set; }
        /// <summary>
        /// XmlSerializer writes and reads this as an xs:dateTime value.
        /// </summary>
        public DateTime DateImported { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = OnlineImageLibrary.Ns)]
    public class OnlineImageLibraryImageDefinitionsResult
    {
        public OnlineImageLibraryImageDefinition[] ImageDefinitions { get; set; }
    }

    /// <summary>The images to download; version 0 is the thumbnail, 2 the full picture.</summary>
    [Serializable]
    [XmlType(Namespace = OnlineImageLibrary.Ns)]
    public class OnlineImageLibraryImageDownloadInformation
    {
        public string ApiKey { get; set; }
        public SafeApplicationEnvironmentInformation EnvironmentInfo { get; set; }
        public int[] ImageIDs { get; set; }
        /// <summary>
        /// One version applies to every ID in ImageIDs, so thumbnails and full pictures of the same
        /// images need two separate requests.
        /// </summary>
        public int ImageVersion { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = OnlineImageLibrary.Ns)]
    public class OnlineImageLibraryImageContent
    {
        public int ID { get; set; }
        public string FileName { get; set; }
        /// <summary>
        /// XmlSerializer encodes the bytes as base64 text, so each image travels about a third
        /// larger than its file: 300 KB of image data takes 400 KB in the message.
        /// </summary>
        public byte[] Content { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = OnlineImageLibrary.Ns)]
    public class OnlineImageLibraryImageDownloadResult
    {
        /// <summary>
        /// Each entry carries its own ID, so results can be matched to the requested IDs without
        /// relying on their order.
        /// </summary>
        public OnlineImageLibraryImageContent[] Images { get; set; }
    }
}
