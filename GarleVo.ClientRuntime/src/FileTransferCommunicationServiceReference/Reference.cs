// SOAP client proxy of the ASP.NET satellite's FileTransferCommunicationService.asmx, written by hand
// in the form wsdl.exe gives, from the request and result members the client engine uses.
namespace GarleVo.ClientRuntime.FileTransferCommunicationServiceReference
{
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name = "FileTransferCommunicationServiceSoap", Namespace = "http://services.garlevo.com/filetransfer")]
    public class FileTransferCommunicationService : System.Web.Services.Protocols.SoapHttpClientProtocol
    {
        /// <summary>
        /// The constructor sets nothing, so Url has to be assigned before the first call, and
        /// Timeout and the other transport settings keep SoapHttpClientProtocol's defaults (Timeout
        /// is 100,000 ms). Each method below blocks the calling thread until the server answers,
        /// the timeout passes or the transport fails. A SOAP fault sent by the server comes out of
        /// Invoke as a SoapException.
        /// </summary>
        public FileTransferCommunicationService()
        {
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.garlevo.com/filetransfer/GetServerInformation", RequestNamespace = "http://services.garlevo.com/filetransfer", ResponseNamespace = "http://services.garlevo.com/filetransfer", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServerInformationResult GetServerInformation(ServerInformationRequestInformation information)
        {
            // Invoke looks this method up by the name given here and reads its
            // SoapDocumentMethodAttribute, so the string must match the C# method name. With the
            // Wrapped style, the argument is written as a child element named after the parameter,
            // so renaming information changes the request on the wire. ApiKey, the e-mail address,
            // the password and the client version travel in the SOAP body of this request and of
            // every other request type below.
            object[] results = this.Invoke("GetServerInformation", new object[] { information });
            // Invoke returns the response's values with the return value first, so index 0 holds
            // the result, and a null there passes through the cast unchanged. An array the
            // response leaves out stays null after XmlSerializer reads it, so GenericResults can
            // be null as well as empty.
            return (ServerInformationResult)results[0];
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.garlevo.com/filetransfer/PerformCommand", RequestNamespace = "http://services.garlevo.com/filetransfer", ResponseNamespace = "http://services.garlevo.com/filetransfer", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PerformCommandResult PerformCommand(PerformCommandInformation information)
        {
            // CommandName and the InfoPair parameters are sent exactly as given; this proxy checks
            // neither, so whether a command name is known is decided only on the server.
            object[] results = this.Invoke("PerformCommand", new object[] { information });
            // The answer is a list of name/value pairs. Nothing here sorts or merges them, so two
            // pairs with the same Name arrive as two separate entries.
            return (PerformCommandResult)results[0];
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.garlevo.com/filetransfer/Chmod", RequestNamespace = "http://services.garlevo.com/filetransfer", ResponseNamespace = "http://services.garlevo.com/filetransfer", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ChmodResult Chmod(ChmodInformation information)
        {
            // Mode and Path are plain strings passed through unchanged; this proxy does not check
            // the mode text or the path's form before sending.
            object[] results = this.Invoke("Chmod", new object[] { information });
            // ChmodResult holds only GenericResults, so any outcome beyond "no exception was
            // thrown" has to be read from those pairs.
            return (ChmodResult)results[0];
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.garlevo.com/filetransfer/DownloadFolderList", RequestNamespace = "http://services.garlevo.com/filetransfer", ResponseNamespace = "http://services.garlevo.com/filetransfer", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DownloadFolderListResult DownloadFolderList(DownloadFolderListInformation information)
        {
            // Sends Recursive, RelativeFolderPath and SearchPattern together. Unlike
            // GetServerInformation, PerformCommand and Chmod, this request has no
            // GenericParameters array.
            object[] results = this.Invoke("DownloadFolderList", new object[] { information });
            // Every match comes back in one response, each RemoteFileInfo giving a size as a long
            // and two relative paths, one to the requested folder and one to the root. A large
            // listing therefore arrives as a single XML message and is held in memory whole.
            return (DownloadFolderListResult)results[0];
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.garlevo.com/filetransfer/FileExists", RequestNamespace = "http://services.garlevo.com/filetransfer", ResponseNamespace = "http://services.garlevo.com/filetransfer", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FileExistsResult FileExists(FileExistsInformation information)
        {
            // Sends only the credential fields and RelativeFilePath; the answer takes one round
            // trip.
            object[] results = this.Invoke("FileExists", new object[] { information });
            // Exists is a value type, so a response that leaves the element out reads as false,
            // the same as an answer that the file is not there.
            return (FileExistsResult)results[0];
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.garlevo.com/filetransfer/DownloadFile", RequestNamespace = "http://services.garlevo.com/filetransfer", ResponseNamespace = "http://services.garlevo.com/filetransfer", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DownloadFileResult DownloadFile(DownloadFileInformation information)
        {
            // The request names one file and has no offset or length field, so a download always
            // moves the whole file in this single call.
            object[] results = this.Invoke("DownloadFile", new object[] { information });
            // FileContent is a byte[], which XmlSerializer carries as base64 text, so 3,000,000
            // bytes of file travel as 4,000,000 characters, and all of the content is held in
            // memory at once. The result has its own RelativeFilePath next to the content.
            return (DownloadFileResult)results[0];
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.garlevo.com/filetransfer/SendFileInitialize", RequestNamespace = "http://services.garlevo.com/filetransfer", ResponseNamespace = "http://services.garlevo.com/filetransfer", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SendFileInitializeResult SendFileInitialize(SendFileInitializeInformation information)
        {
            // Opens an upload: the file's size, its number of packets and its target path are
            // stated here, before any bytes are sent.
            object[] results = this.Invoke("SendFileInitialize", new object[] { information });
            // The UniqueToken returned here is the value each SendFileTransferInformation carries,
            // and this proxy has no other way to obtain one, so this call comes before the packets
            // of the same file.
            return (SendFileInitializeResult)results[0];
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.garlevo.com/filetransfer/SendFileTransfer", RequestNamespace = "http://services.garlevo.com/filetransfer", ResponseNamespace = "http://services.garlevo.com/filetransfer", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SendFileTransferResult SendFileTransfer(SendFileTransferInformation information)
        {
            // Sends one packet: Bytes, its PacketNumber and the token. The proxy neither numbers
            // nor orders packets, so the caller keeps the numbers consistent with the
            // TotalNumberOfPackets it declared.
            object[] results = this.Invoke("SendFileTransfer", new object[] { information });
            // SendFileTransferResult has no members, so a packet's success shows only as Invoke
            // returning without an exception.
            return (SendFileTransferResult)results[0];
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.garlevo.com/filetransfer/RemoveFiles", RequestNamespace = "http://services.garlevo.com/filetransfer", ResponseNamespace = "http://services.garlevo.com/filetransfer", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RemoveFilesResult RemoveFiles(RemoveFilesInformation information)
        {
            // All paths go in one request, and the proxy does not check for an empty or null array
            // before sending.
            object[] results = this.Invoke("RemoveFiles", new object[] { information });
            // RemoveFilesResult is empty, so there is no outcome per path; a failure can only
            // reach the caller for the call as a whole, as an exception.
            return (RemoveFilesResult)results[0];
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.garlevo.com/filetransfer/RemoveFolders", RequestNamespace = "http://services.garlevo.com/filetransfer", ResponseNamespace = "http://services.garlevo.com/filetransfer", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RemoveFoldersResult RemoveFolders(RemoveFoldersInformation information)
        {
            // Like RemoveFiles it takes many paths at once. The single OnlyIfEmpty flag applies to
            // every folder in the list.
            object[] results = this.Invoke("RemoveFolders", new object[] { information });
            // The empty RemoveFoldersResult gives no per-folder report. Which folders were left in
            // place, for instance non-empty ones when OnlyIfEmpty is true, cannot be seen from the
            // result.
            return (RemoveFoldersResult)results[0];
        }

    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://services.garlevo.com/filetransfer")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://services.garlevo.com/filetransfer")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://services.garlevo.com/filetransfer")]
    public class ServerInformationRequestInformation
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
        public InfoPair[] GenericParameters { get; set; }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://services.garlevo.com/filetransfer")]
    public class ServerInformationResult
    {
        /// <remarks/>
        public InfoPair[] GenericResults { get; set; }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://services.garlevo.com/filetransfer")]
    public class PerformCommandInformation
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
        public string CommandName { get; set; }
        /// <remarks/>
        public InfoPair[] GenericParameters { get; set; }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://services.garlevo.com/filetransfer")]
    public class PerformCommandResult
    {
        /// <remarks/>
        public InfoPair[] GenericResults { get; set; }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://services.garlevo.com/filetransfer")]
    public class ChmodInformation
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
        public string Mode { get; set; }
        /// <remarks/>
        public string Path { get; set; }
        /// <remarks/>
        public InfoPair[] GenericParameters { get; set; }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://services.garlevo.com/filetransfer")]
    public class ChmodResult
    {
        /// <remarks/>
        public InfoPair[] GenericResults { get; set; }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://services.garlevo.com/filetransfer")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://services.garlevo.com/filetransfer")]
    public class DownloadFolderListResult
    {
        /// <remarks/>
        public RemoteFileInfo[] Files { get; set; }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://services.garlevo.com/filetransfer")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://services.garlevo.com/filetransfer")]
    public class FileExistsResult
    {
        /// <remarks/>
        public bool Exists { get; set; }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://services.garlevo.com/filetransfer")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://services.garlevo.com/filetransfer")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://services.garlevo.com/filetransfer")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://services.garlevo.com/filetransfer")]
    public class SendFileInitializeResult
    {
        /// <remarks/>
        public string UniqueToken { get; set; }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://services.garlevo.com/filetransfer")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://services.garlevo.com/filetransfer")]
    public class SendFileTransferResult
    {
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://services.garlevo.com/filetransfer")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://services.garlevo.com/filetransfer")]
    public class RemoveFilesResult
    {
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://services.garlevo.com/filetransfer")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://services.garlevo.com/filetransfer")]
    public class RemoveFoldersResult
    {
    }

}
