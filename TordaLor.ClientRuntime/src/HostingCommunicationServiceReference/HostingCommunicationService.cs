// SOAP client proxy of the hosting service (rest of Reference.cs), written by hand in the form
// wsdl.exe gives, from the members HostingClientEngine uses.
namespace TordaLor.ClientRuntime.HostingCommunicationServiceReference
{
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name = "HostingCommunicationServiceSoap", Namespace = "http://services.tordalor.com/hosting")]
    public class HostingCommunicationService : System.Web.Services.Protocols.SoapHttpClientProtocol
    {
        /// <summary>
        /// The constructor assigns no Url, so the caller has to set Url on the instance before the
        /// first call; the base class sends every request to that address. Timeout, Credentials and
        /// Proxy are likewise left at the base class defaults unless the caller changes them.
        /// </summary>
        public HostingCommunicationService()
        {
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.tordalor.com/hosting/GetServerInformation", RequestNamespace = "http://services.tordalor.com/hosting", ResponseNamespace = "http://services.tordalor.com/hosting", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServerInformationResult GetServerInformation(ServerInformationRequestInformation information)
        {
            // Invoke finds this method's SOAP settings by its name, so the string has to stay
            // equal to the C# method name; renaming one without the other breaks the call. The
            // single argument becomes the wrapped body element in the hosting namespace. The call
            // blocks until the response arrives or Timeout runs out, and a SOAP fault from the
            // server is thrown as an exception here.
            object[] results = this.Invoke("GetServerInformation", new object[] { information });
            // The deserialized return value is the first element of the results array. The cast
            // fails only if the response maps to another type; an empty return element gives null,
            // so callers should check GenericResults before reading its name/value pairs.
            return (ServerInformationResult)results[0];
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.tordalor.com/hosting/PerformCommand", RequestNamespace = "http://services.tordalor.com/hosting", ResponseNamespace = "http://services.tordalor.com/hosting", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PerformCommandResult PerformCommand(PerformCommandInformation information)
        {
            // The request object goes in the body as it is. Like every request type here, it
            // carries ApiKey, the producer e-mail address and password, and the client version
            // number and date, so these values travel with each call.
            object[] results = this.Invoke("PerformCommand", new object[] { information });
            // The result is again a list of InfoPair name/value strings. Callers must look entries
            // up by Name, because the type fixes no order or set of keys.
            return (PerformCommandResult)results[0];
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.tordalor.com/hosting/DownloadFolderList", RequestNamespace = "http://services.tordalor.com/hosting", ResponseNamespace = "http://services.tordalor.com/hosting", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DownloadFolderListResult DownloadFolderList(DownloadFolderListInformation information)
        {
            // Recursive and SearchPattern are sent with RelativeFolderPath, so which files come
            // back depends on how the server applies those fields.
            object[] results = this.Invoke("DownloadFolderList", new object[] { information });
            // Each returned RemoteFileInfo holds two relative paths and a size in bytes, the same
            // three values that HostingClientRemoteFileInfo holds. Callers that want that type
            // copy the fields across one by one.
            return (DownloadFolderListResult)results[0];
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.tordalor.com/hosting/FileExists", RequestNamespace = "http://services.tordalor.com/hosting", ResponseNamespace = "http://services.tordalor.com/hosting", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FileExistsResult FileExists(FileExistsInformation information)
        {
            // Only RelativeFilePath is sent beside the common credential and version fields.
            object[] results = this.Invoke("FileExists", new object[] { information });
            // Exists is a bool, so a response without that element deserializes to false. A
            // missing file and an empty response therefore look the same to the caller.
            return (FileExistsResult)results[0];
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.tordalor.com/hosting/DownloadFile", RequestNamespace = "http://services.tordalor.com/hosting", ResponseNamespace = "http://services.tordalor.com/hosting", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DownloadFileResult DownloadFile(DownloadFileInformation information)
        {
            // The whole file comes back in one response. The request names only a path and asks
            // for no offset or length, so large files are sent in a single message.
            object[] results = this.Invoke("DownloadFile", new object[] { information });
            // FileContent holds the complete file in memory; as a byte array it travels
            // base64-encoded in the XML. RelativeFilePath is echoed in the result and can be used
            // to match the content to its request.
            return (DownloadFileResult)results[0];
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.tordalor.com/hosting/SendFileInitialize", RequestNamespace = "http://services.tordalor.com/hosting", ResponseNamespace = "http://services.tordalor.com/hosting", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SendFileInitializeResult SendFileInitialize(SendFileInitializeInformation information)
        {
            // An upload starts here. The request gives the file's total size in bytes, the number
            // of packets to follow and the target path on the server, before any file bytes are
            // sent.
            object[] results = this.Invoke("SendFileInitialize", new object[] { information });
            // The result carries only UniqueToken. SendFileTransferInformation has a field of the
            // same name beside PacketNumber, so this call has to come first and its token is
            // passed with each packet of the same upload.
            return (SendFileInitializeResult)results[0];
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.tordalor.com/hosting/SendFileTransfer", RequestNamespace = "http://services.tordalor.com/hosting", ResponseNamespace = "http://services.tordalor.com/hosting", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SendFileTransferResult SendFileTransfer(SendFileTransferInformation information)
        {
            // Each call sends one packet: its Bytes, its PacketNumber and the token from
            // SendFileInitialize. How packet numbers count against TotalNumberOfPackets is set by
            // the server and is not shown in this code.
            object[] results = this.Invoke("SendFileTransfer", new object[] { information });
            // SendFileTransferResult has no members, so the cast only confirms that a response
            // arrived. A failed packet shows up as an exception from Invoke, not as a value the
            // caller can read.
            return (SendFileTransferResult)results[0];
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.tordalor.com/hosting/RemoveFiles", RequestNamespace = "http://services.tordalor.com/hosting", ResponseNamespace = "http://services.tordalor.com/hosting", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RemoveFilesResult RemoveFiles(RemoveFilesInformation information)
        {
            // FilePathsOnServer lets one request name several files. Nothing in the type limits
            // the array's length or checks it for null, empty entries or duplicates before it is
            // sent.
            object[] results = this.Invoke("RemoveFiles", new object[] { information });
            // RemoveFilesResult is empty. A return without an exception says nothing about which
            // files were actually removed.
            return (RemoveFilesResult)results[0];
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.tordalor.com/hosting/RemoveFolders", RequestNamespace = "http://services.tordalor.com/hosting", ResponseNamespace = "http://services.tordalor.com/hosting", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RemoveFoldersResult RemoveFolders(RemoveFoldersInformation information)
        {
            // FolderPathsOnServer names several folders in one request. OnlyIfEmpty is sent as a
            // plain bool, so leaving it unset sends false.
            object[] results = this.Invoke("RemoveFolders", new object[] { information });
            // RemoveFoldersResult has no members either. The cast only confirms that the server
            // answered, and any failure arrives as the exception thrown by Invoke.
            return (RemoveFoldersResult)results[0];
        }

    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://services.tordalor.com/hosting")]
    public class InfoPair
    {
        /// <remarks/>
        public string Name { get; set; }
        /// <remarks/>
        public string Value { get; set; }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://services.tordalor.com/hosting")]
    public class RemoteFileInfo
    {
        /// <remarks/>
        public long FileSize { get; set; }
        /// <remarks/>
        public string RelativeFilePathToRequestedFolder { get; set; }
        /// <remarks/>
        public string RelativeFilePathToRoot { get; set; }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://services.tordalor.com/hosting")]
    public class ServerInformationResult
    {
        /// <remarks/>
        public InfoPair[] GenericResults { get; set; }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://services.tordalor.com/hosting")]
    public class PerformCommandResult
    {
        /// <remarks/>
        public InfoPair[] GenericResults { get; set; }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://services.tordalor.com/hosting")]
    public class DownloadFolderListInformation
    {
        /// <remarks/>
        public string ApiKey { get; set; }
        /// <remarks/>
        public string ProducerUserEMailAddress { get; set; }
        /// <remarks/>
        public string ProducerUserPassword { get; set; }
        /// <remarks/>
        public string ClientVersionNumber { get; set; }
        /// <remarks/>
        public System.DateTime ClientVersionDate { get; set; }
        /// <remarks/>
        public bool Recursive { get; set; }
        /// <remarks/>
        public string RelativeFolderPath { get; set; }
        /// <remarks/>
        public string SearchPattern { get; set; }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://services.tordalor.com/hosting")]
    public class DownloadFolderListResult
    {
        /// <remarks/>
        public RemoteFileInfo[] Files { get; set; }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://services.tordalor.com/hosting")]
    public class FileExistsInformation
    {
        /// <remarks/>
        public string ApiKey { get; set; }
        /// <remarks/>
        public string ProducerUserEMailAddress { get; set; }
        /// <remarks/>
        public string ProducerUserPassword { get; set; }
        /// <remarks/>
        public string ClientVersionNumber { get; set; }
        /// <remarks/>
        public System.DateTime ClientVersionDate { get; set; }
        /// <remarks/>
        public string RelativeFilePath { get; set; }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://services.tordalor.com/hosting")]
    public class FileExistsResult
    {
        /// <remarks/>
        public bool Exists { get; set; }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://services.tordalor.com/hosting")]
    public class DownloadFileInformation
    {
        /// <remarks/>
        public string ApiKey { get; set; }
        /// <remarks/>
        public string ProducerUserEMailAddress { get; set; }
        /// <remarks/>
        public string ProducerUserPassword { get; set; }
        /// <remarks/>
        public string ClientVersionNumber { get; set; }
        /// <remarks/>
        public System.DateTime ClientVersionDate { get; set; }
        /// <remarks/>
        public string RelativeFilePath { get; set; }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://services.tordalor.com/hosting")]
    public class DownloadFileResult
    {
        /// <remarks/>
        public string RelativeFilePath { get; set; }
        /// <remarks/>
        public byte[] FileContent { get; set; }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://services.tordalor.com/hosting")]
    public class SendFileInitializeInformation
    {
        /// <remarks/>
        public string ApiKey { get; set; }
        /// <remarks/>
        public string ProducerUserEMailAddress { get; set; }
        /// <remarks/>
        public string ProducerUserPassword { get; set; }
        /// <remarks/>
        public string ClientVersionNumber { get; set; }
        /// <remarks/>
        public System.DateTime ClientVersionDate { get; set; }
        /// <remarks/>
        public long TotalFileSizeBytes { get; set; }
        /// <remarks/>
        public int TotalNumberOfPackets { get; set; }
        /// <remarks/>
        public string FilePathOnServer { get; set; }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://services.tordalor.com/hosting")]
    public class SendFileInitializeResult
    {
        /// <remarks/>
        public string UniqueToken { get; set; }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://services.tordalor.com/hosting")]
    public class SendFileTransferInformation
    {
        /// <remarks/>
        public string ApiKey { get; set; }
        /// <remarks/>
        public string ProducerUserEMailAddress { get; set; }
        /// <remarks/>
        public string ProducerUserPassword { get; set; }
        /// <remarks/>
        public string ClientVersionNumber { get; set; }
        /// <remarks/>
        public System.DateTime ClientVersionDate { get; set; }
        /// <remarks/>
        public string UniqueToken { get; set; }
        /// <remarks/>
        public byte[] Bytes { get; set; }
        /// <remarks/>
        public int PacketNumber { get; set; }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://services.tordalor.com/hosting")]
    public class SendFileTransferResult
    {
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://services.tordalor.com/hosting")]
    public class RemoveFilesInformation
    {
        /// <remarks/>
        public string ApiKey { get; set; }
        /// <remarks/>
        public string ProducerUserEMailAddress { get; set; }
        /// <remarks/>
        public string ProducerUserPassword { get; set; }
        /// <remarks/>
        public string ClientVersionNumber { get; set; }
        /// <remarks/>
        public System.DateTime ClientVersionDate { get; set; }
        /// <remarks/>
        public string[] FilePathsOnServer { get; set; }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://services.tordalor.com/hosting")]
    public class RemoveFilesResult
    {
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://services.tordalor.com/hosting")]
    public class RemoveFoldersInformation
    {
        /// <remarks/>
        public string ApiKey { get; set; }
        /// <remarks/>
        public string ProducerUserEMailAddress { get; set; }
        /// <remarks/>
        public string ProducerUserPassword { get; set; }
        /// <remarks/>
        public string ClientVersionNumber { get; set; }
        /// <remarks/>
        public System.DateTime ClientVersionDate { get; set; }
        /// <remarks/>
        public string[] FolderPathsOnServer { get; set; }
        /// <remarks/>
        public bool OnlyIfEmpty { get; set; }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://services.tordalor.com/hosting")]
    public class RemoveFoldersResult
    {
    }

}
