// The client proxy of the backend's SOAP service "NorvoFenBuddyCommunication" (the web reference
// the project's build generated from the service description; written again from its callers).
using System;
using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace NorvoFen.TaskBarBuddy.Web_References.BackendCommunication
{
    /// <summary>
    /// Binds the proxy to the SOAP binding named here and to the namespace in Ns. The base
    /// SoapHttpClientProtocol supplies Invoke, the HTTP transport and the XML serialization of the
    /// data classes below.
    /// </summary>
    [WebServiceBinding(Name = "NorvoFenBuddyCommunicationSoap", Namespace = Ns)]
    [DesignerCategory("code")]
    public class NorvoFenBuddyCommunication : SoapHttpClientProtocol
    {
        /// <summary>
        /// The binding, the SOAPAction of CallFunction and the XmlType of every data class all use
        /// this constant, so each element in the request and the response is qualified with the
        /// same namespace.
        /// </summary>
        public const string Ns = "http://www.product-site.example/webservices/";

        public NorvoFenBuddyCommunication()
        {
            // Each new instance targets this endpoint. A caller can assign Url after construction
            // to send requests elsewhere.
            Url = "https://backend.product-site.example/WebServices/NorvoFenBuddyCommunication.asmx";
        }

        /// <summary>
        /// In document/literal wrapped style, the request body is one element named after the
        /// operation, and the input is its child. The SOAPAction header is Ns followed by
        /// "CallFunction".
        /// </summary>
        [SoapDocumentMethod(Ns + "CallFunction", RequestNamespace = Ns, ResponseNamespace = Ns, Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public NorvoFenBuddyFunctionCallResult CallFunction(NorvoFenBuddyFunctionCallInput input)
        {
            // Invoke sends the request synchronously and returns the deserialized return values. A
            // SOAP fault from the service surfaces as a SoapException instead of a result.
            var results = Invoke("CallFunction", new object[] { input });
            return (NorvoFenBuddyFunctionCallResult)results[0];
        }
    }

    [Serializable]
    [XmlType(Namespace = NorvoFenBuddyCommunication.Ns)]
    public class NorvoFenBuddyFunctionCallInput
    {
        /// <summary>
        /// The call's payload is a list of named values. Each pair can carry text, binary data or
        /// both.
        /// </summary>
        public NorvoFenBuddyPair[] Data { get; set; }

        public NorvoFenBuddySafeApplicationEnvironmentInformation EnvironmentInfo { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = NorvoFenBuddyCommunication.Ns)]
    public class NorvoFenBuddyFunctionCallResult
    {
        public NorvoFenBuddyPair[] Data { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = NorvoFenBuddyCommunication.Ns)]
    public class NorvoFenBuddyPair
    {
        public string Name { get; set; }

        public string Value { get; set; }

        /// <summary>
        /// The byte array is written as base64 text inside the element, so binary content travels
        /// next to the string Value.
        /// </summary>
        [XmlElement(DataType = "base64Binary")]
        public byte[] ValueBin { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = NorvoFenBuddyCommunication.Ns)]
    public class NorvoFenBuddySafeApplicationEnvironmentInformation
    {
        public string LicenseKey { get; set; }
        public string NetVersion { get; set; }
        public string UsedUILanguage2 { get; set; }
        public DateTime VersionDate { get; set; }
        public string VersionNo { get; set; }
        public int CurrentCultureLCID { get; set; }
        public int CurrentUICultureLCID { get; set; }
        public string OS { get; set; }
        public string UniqueInstallationID { get; set; }
        public string PCID { get; set; }
    }
}
