// Stand-in for the SOAP file transfer services (the ASP.NET satellite's
// FileTransferCommunicationService.asmx and the hosting service): reads SOAP 1.1 requests,
// checks the credentials each request carries and does the file work in a local folder. An
// error comes back as a SOAP fault in the form ASP.NET gives.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using System.Xml.Linq;

namespace NorvoFen.SatelliteServers
{
    public abstract class SoapFileTransferServer : HttpStandInServer
    {
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private readonly XNamespace _ns;
        private readonly string _servicePath;

        protected SoapFileTransferServer(string rootFolderPath, string xmlNamespace, string servicePath)
            : base(rootFolderPath)
        {
            _ns = xmlNamespace;
            _servicePath = servicePath;
        }

        /// <summary>The full URL of the service.</summary>
        public Uri ServiceUri => new Uri(BaseUri, _servicePath);

        /// <summary>Throws when the request's credentials are wrong.</summary>
        protected abstract void Authenticate(XElement information);

        protected override string Answer(string path, string body, out int status, out string contentType)
        {
            contentType = "text/xml; charset=utf-8";
            if (!string.Equals(path, "/" + _servicePath, StringComparison.OrdinalIgnoreCase))
            {
                status = 404;
                return string.Empty;
            }
            try
            {
                var call = XDocument.Parse(body).Root.Element(Soap + "Body").Elements().First();
                var information = call.Elements().First();
                Authenticate(information);
                var result = new XElement(_ns + (call.Name.LocalName + "Result"), answer(call.Name.LocalName, information));
                status = 200;
                return envelope(new XElement(_ns + (call.Name.LocalName + "Response"), result));
            }
            catch (Exception ex)
            {
                status = 500;
                return envelope(new XElement(Soap + "Fault",
                    new XElement("faultcode", "soap:Server"),
                    new XElement("faultstring", "Server was unable to process request. ---> " + ex.Message)));
            }
        }

        private static string envelope(XElement content)
        {
            return new XDocument(new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap),
                new XElement(Soap + "Body", content))).ToString(SaveOptions.DisableFormatting);
        }

        protected string Value(XElement information, string name) => (string)information.Element(_ns + name);

        private IEnumerable<string> values(XElement information, string name) =>
            (information.Element(_ns + name)?.Elements() ?? Enumerable.Empty<XElement>()).Select(e => e.Value);

        private IEnumerable<XElement> pairs(Dictionary<string, string> dictionary) =>
            dictionary.Select(p => new XElement(_ns + "InfoPair", new XElement(_ns + "Name", p.Key), new XElement(_ns + "Value", p.Value)));

        private object answer(string operation, XElement information)
        {
            switch (operation)
            {
                case "GetServerInformation":
                    return null;
                case "PerformCommand":
                    return new XElement(_ns + "GenericResults", pairs(Store.ExecuteCommand(Value(information, "CommandName"))));
                case "Chmod":
                    Store.Chmod(Value(information, "Mode"), Value(information, "Path"));
                    return new XElement(_ns + "GenericResults");
                case "DownloadFolderList":
                    return new XElement(_ns + "Files",
                        Store.ListFiles(Value(information, "RelativeFolderPath"), Value(information, "SearchPattern"),
                                (bool)information.Element(_ns + "Recursive"))
                            .Select(f => new XElement(_ns + "RemoteFileInfo",
                                new XElement(_ns + "FileSize", f.FileSize),
                                new XElement(_ns + "RelativeFilePathToRequestedFolder", f.RelativeFilePathToRequestedFolder),
                                new XElement(_ns + "RelativeFilePathToRoot", f.RelativeFilePathToRoot))));
                case "FileExists":
                    return new XElement(_ns + "Exists", Store.FileExists(Value(information, "RelativeFilePath")));
                case "DownloadFile":
                    var relativeFilePath = Value(information, "RelativeFilePath");
                    return new object[]
                    {
                        new XElement(_ns + "RelativeFilePath", relativeFilePath),
                        new XElement(_ns + "FileContent", Convert.ToBase64String(Store.ReadFile(relativeFilePath)))
                    };
                case "SendFileInitialize":
                    return new XElement(_ns + "UniqueToken", Store.BeginUpload(Value(information, "FilePathOnServer"),
                        (int)information.Element(_ns + "TotalNumberOfPackets"), (long)information.Element(_ns + "TotalFileSizeBytes"), false));
                case "SendFileTransfer":
                    Store.AddChunk(Value(information, "UniqueToken"), (int)information.Element(_ns + "PacketNumber"),
                        Convert.FromBase64String(Value(information, "Bytes")));
                    return null;
                case "RemoveFiles":
                    Store.RemoveFiles(values(information, "FilePathsOnServer"));
                    return null;
                case "RemoveFolders":
                    Store.RemoveFolders(values(information, "FolderPathsOnServer"), (bool)information.Element(_ns + "OnlyIfEmpty"));
                    return null;
                default:
                    throw new InvalidOperationException("Unknown web method '" + operation + "'.");
            }
        }
    }

    /// <summary>The ASP.NET satellite: "_zpaft-{ApiKey1}/FileTransferCommunicationService.asmx", checks ApiKey2.</summary>
    public class AspNetSatelliteServer : SoapFileTransferServer
    {
        private readonly string _apiKey2;

        public AspNetSatelliteServer(string rootFolderPath, string apiKey1, string apiKey2)
            : base(rootFolderPath, "http://services.garlevo.com/filetransfer", "_zpaft-" + apiKey1 + "/FileTransferCommunicationService.asmx")
        {
            _apiKey2 = apiKey2;
        }

        protected override void Authenticate(XElement information)
        {
            if (Value(information, "ApiKey") != _apiKey2)
                throw new SecurityException("Invalid API key.");
        }
    }

    /// <summary>The hosting service: checks the API key and the producer user's e-mail address and password.</summary>
    public class HostingServer : SoapFileTransferServer
    {
        private readonly string _apiKey;
        private readonly string _eMailAddress;
        private readonly string _password;

        public HostingServer(string rootFolderPath, string apiKey, string eMailAddress, string password)
            : base(rootFolderPath, "http://services.tordalor.com/hosting", "HostingCommunicationService.asmx")
        {
            _apiKey = apiKey;
            _eMailAddress = eMailAddress;
            _password = password;
        }

        protected override void Authenticate(XElement information)
        {
            if (Value(information, "ApiKey") != _apiKey)
                throw new SecurityException("Invalid API key.");
            if (Value(information, "ProducerUserEMailAddress") != _eMailAddress || Value(information, "ProducerUserPassword") != _password)
                throw new SecurityException("Invalid e-mail address or password.");
        }
    }
}
