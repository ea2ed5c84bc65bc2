// The client proxy of the backend's SOAP service "MiscHelper" (the web reference the project's
// build generated from the service description; written again from its callers, the same service
// as 019's Web_References/MiscHelper). Its address is set by WebServiceManager from the
// "backendUrl" setting.
using System;
using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using NorvoFen.Main.CumulatedComponentsUpgrader;

namespace NorvoFen.Main.MiscHelper
{
    /// <summary>
    /// Synchronous SOAP client for the misc service. Each method packs its one argument into an
    /// object array and lets Invoke send it as a document/literal request and wait for the reply.
    /// It then casts the reply's first element to the method's result type. The binding name and Ns
    /// have to match the service description, because the SOAP actions and element namespaces are
    /// built from them.
    /// </summary>
    [WebServiceBinding(Name = "MiscHelperSoap", Namespace = Ns)]
    [DesignerCategory("code")]
    public class MiscHelper : SoapHttpClientProtocol
    {
        /// <summary>
        /// Used for every SOAP action, request namespace and response namespace in the file; each
        /// action is Ns followed by the method name, as in Ns + "Ping".
        /// </summary>
        public const string Ns = "http://www.product-site.example/webservices/";

        public MiscHelper()
        {
            // This is only the default endpoint; every call goes to whatever Url holds at the
            // moment it is made, so a caller can point the proxy elsewhere before calling.
            Url = "https://backend.product-site.example/WebServices/MiscHelper.asmx";
        }

        [SoapDocumentMethod(Ns + "Ping", RequestNamespace = Ns, ResponseNamespace = Ns, Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public void Ping(MiscPingInformation information)
        {
            // Ping returns nothing, so the array Invoke hands back is dropped; a SOAP fault in the
            // reply still surfaces as an exception from Invoke.
            Invoke("Ping", new object[] { information });
        }

        /// <summary>
        /// The request and the reply are both bare lists of ObjectValue pairs, so the keys carry
        /// the meaning rather than typed members.
        /// </summary>
        [SoapDocumentMethod(Ns + "Call", RequestNamespace = Ns, ResponseNamespace = Ns, Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public CallResult Call(CallInformation information)
        {
            // Invoke blocks until the response arrives and returns the response parameters in
            // order, with the return value at index 0.
            var results = Invoke("Call", new object[] { information });
            return (CallResult)results[0];
        }

        /// <summary>
        /// The request type has no members, so its body is an empty element; the reply brings an
        /// anchor template plus lists of anchor texts and link destinations.
        /// </summary>
        [SoapDocumentMethod(Ns + "GetFreewareVersionNotify", RequestNamespace = Ns, ResponseNamespace = Ns, Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public FreewareVersionNotifyResult GetFreewareVersionNotify(FreewareVersionNotifyInformation information)
        {
            var results = Invoke("GetFreewareVersionNotify", new object[] { information });
            return (FreewareVersionNotifyResult)results[0];
        }

        /// <summary>
        /// Sends which parts of an import came out wrong, with contact address, website, build and
        /// environment, and receives name/value pairs back.
        /// </summary>
        [SoapDocumentMethod(Ns + "ReportImport", RequestNamespace = Ns, ResponseNamespace = Ns, Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public ReportImportResult ReportImport(ReportImportInformation information)
        {
            var results = Invoke("ReportImport", new object[] { information });
            return (ReportImportResult)results[0];
        }

        [SoapDocumentMethod(Ns + "GetAdditionalClientSettings", RequestNamespace = Ns, ResponseNamespace = Ns, Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public AdditionalClientSettingsResult GetAdditionalClientSettings(AdditionalClientSettingsInformation information)
        {
            var results = Invoke("GetAdditionalClientSettings", new object[] { information });
            return (AdditionalClientSettingsResult)results[0];
        }
    }

    /// <summary>
    /// Has no members and serializes as an empty element, so a ping carries no data beyond the call
    /// itself.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = MiscHelper.Ns)]
    public class MiscPingInformation
    {
    }

    [Serializable]
    [XmlType(Namespace = MiscHelper.Ns)]
    public class CallInformation
    {
        /// <summary>
        /// XmlSerializer writes each array element as a child element; a null array is left out of
        /// the message altogether.
        /// </summary>
        public ObjectValue[] Values { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = MiscHelper.Ns)]
    public class CallResult
    {
        public ObjectValue[] Values { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = MiscHelper.Ns)]
    public class ObjectValue
    {
        public string Key { get; set; }
        /// <summary>
        /// Typed as object, so XmlSerializer tags the value with an xsi:type attribute and can only
        /// handle types it knows, such as strings and primitives.
        /// </summary>
        public object Value { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = MiscHelper.Ns)]
    public class FreewareVersionNotifyInformation
    {
    }

    [Serializable]
    [XmlType(Namespace = MiscHelper.Ns)]
    public class FreewareVersionNotifyResult
    {
        public string AnchorTemplate { get; set; }
        public FreewareVersionNotifyAnchorText[] AnchorTexts { get; set; }
        public FreewareVersionNotifyLinkDestination[] LinkDestinations { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = MiscHelper.Ns)]
    public class FreewareVersionNotifyAnchorText
    {
        public string Text { get; set; }
        public bool NoFollow { get; set; }
        public int Count { get; set; }
        public string Url { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = MiscHelper.Ns)]
    public class FreewareVersionNotifyLinkDestination
    {
        public string Url { get; set; }
        public int Count { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = MiscHelper.Ns)]
    public class ReportImportInformation
    {
        /// <summary>
        /// Value-type members such as these bools are always written, even when false, while null
        /// string members are left out.
        /// </summary>
        public bool IsMenuWrong { get; set; }
        public bool IsTextWrong { get; set; }
        public bool IsImagesWrong { get; set; }
        public bool IsOtherWrong { get; set; }
        /// <summary>
        /// Holds free text, not a flag, although its name starts with Is.
        /// </summary>
        public string IsOtherWrongDetails { get; set; }
        public string EMail { get; set; }
        public string ApplicationBuildVersionShort { get; set; }
        public string Website { get; set; }
        public string CmsType { get; set; }
        public SafeApplicationEnvironmentInformation EnvironmentInfo { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = MiscHelper.Ns)]
    public class ReportImportResult
    {
        /// <summary>
        /// Refers to the InfoValue of NorvoFen.Main.MiscHelper, not the one of the same name in
        /// NorvoFen.Main.OnlineImageLibrary, because this file sits in the MiscHelper namespace.
        /// </summary>
        public InfoValue[] AdditionalInfos { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = MiscHelper.Ns)]
    public class AdditionalClientSettingsInformation
    {
        public InfoValue[] AdditionalInfos { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = MiscHelper.Ns)]
    public class AdditionalClientSettingsResult
    {
        /// <summary>
        /// Both members are plain values; the class itself neither writes FileContent anywhere nor
        /// acts on ShouldStore.
        /// </summary>
        public bool ShouldStore { get; set; }
        public string FileContent { get; set; }
    }
}
