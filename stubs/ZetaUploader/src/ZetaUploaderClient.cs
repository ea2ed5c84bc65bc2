// Stand-in for ZetaUploader.ClientLib: sends a file and its mail details to the uploader web
// service as one SOAP 1.1 call, "TransferFile", with the file as base64, and reports the
// progress of writing the request. The service address comes from the setting
// "ZetaUploader.ServiceUrl" (appSettings); without it the path of the given service address
// is used on http://127.0.0.1, so an upload never leaves this machine.
namespace ZetaUploader.ClientLib
{
    using System;
    using System.ComponentModel;
    using System.Configuration;
    using System.IO;
    using System.Net;
    using System.Text;
    using System.Xml.Linq;

    public class ZetaUploaderClient
    {
        public const string ServiceUrlSettingName = "ZetaUploader.ServiceUrl";

        private const string SoapNamespace = "http://schemas.xmlsoap.org/soap/envelope/";
        private const string ServiceNamespace = "urn:zeta-uploader:client-communication";
        private const int ChunkSize = 64 * 1024;

        public event EventHandler<ProgressChangedEventArgs> TransferFileProgressChanged;

        /// <summary>
        /// Throws a WebException when the service cannot be reached or answers with a fault.
        /// </summary>
        public void TransferFile(ZetaUploaderInformation information)
        {
            if (information == null)
            {
                throw new ArgumentNullException(nameof(information));
            }

            if (string.IsNullOrEmpty(information.ClientFilePath) || !File.Exists(information.ClientFilePath))
            {
                throw new FileNotFoundException("The file to upload does not exist.", information.ClientFilePath);
            }

            var request = (HttpWebRequest)WebRequest.Create(GetServiceUri(information.ServerWebServiceUri));
            request.Method = "POST";
            request.Proxy = information.Proxy;
            request.ContentType = "text/xml; charset=utf-8";
            request.Headers["SOAPAction"] = "\"" + ServiceNamespace + "/TransferFile\"";
            request.AllowWriteStreamBuffering = false;
            request.SendChunked = true;

            // The file goes in where this marker stands, so it is never held in memory whole.
            var marker = "file-content-" + Guid.NewGuid().ToString("N");
            var envelope = buildEnvelope(information, marker).Split(new[] { marker }, StringSplitOptions.None);
            var fileLength = new FileInfo(information.ClientFilePath).Length;

            using (var stream = request.GetRequestStream())
            {
                write(stream, envelope[0]);
                using (var file = File.OpenRead(information.ClientFilePath))
                {
                    // A multiple of 3 bytes per chunk keeps the base64 pieces joinable.
                    var buffer = new byte[ChunkSize - ChunkSize % 3];
                    long sent = 0;
                    int read;
                    var lastPercentage = -1;
                    while ((read = readFull(file, buffer)) > 0)
                    {
                        write(stream, Convert.ToBase64String(buffer, 0, read));
                        sent += read;
                        var percentage = fileLength == 0 ? 100 : (int)(sent * 100 / fileLength);
                        if (percentage != lastPercentage)
                        {
                            lastPercentage = percentage;
                            OnTransferFileProgressChanged(new ProgressChangedEventArgs(percentage, information));
                        }
                    }
                }

                write(stream, envelope[1]);
            }

            using (var response = (HttpWebResponse)request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                reader.ReadToEnd();
            }
        }

        /// <summary>
        /// The address of the service: the setting when it is there, else the given address's
        /// path and query on http://127.0.0.1.
        /// </summary>
        public static Uri GetServiceUri(Uri serverWebServiceUri)
        {
            var setting = ConfigurationManager.AppSettings[ServiceUrlSettingName];
            if (!string.IsNullOrWhiteSpace(setting))
            {
                return new Uri(setting.Trim());
            }

            var local = new UriBuilder("http", "127.0.0.1");
            if (serverWebServiceUri != null)
            {
                local.Path = serverWebServiceUri.AbsolutePath;
                local.Query = serverWebServiceUri.Query.TrimStart('?');
            }

            return local.Uri;
        }

        protected virtual void OnTransferFileProgressChanged(ProgressChangedEventArgs e)
        {
            TransferFileProgressChanged?.Invoke(this, e);
        }

        private static string buildEnvelope(ZetaUploaderInformation information, string fileMarker)
        {
            XNamespace soap = SoapNamespace;
            XNamespace ns = ServiceNamespace;

            var custom = new XElement(ns + "CustomValues");
            foreach (var value in information.CustomValues ?? new CustomValue[0])
            {
                custom.Add(new XElement(ns + "CustomValue", new XElement(ns + "Key", value.Key), new XElement(ns + "Value", value.Value)));
            }

            var receivers = new XElement(ns + "EMailReceiverAddresses");
            foreach (var address in information.EMailReceiverAddresses ?? new string[0])
            {
                receivers.Add(new XElement(ns + "string", address));
            }

            var document = new XDocument(
                new XElement(soap + "Envelope",
                    new XAttribute(XNamespace.Xmlns + "soap", SoapNamespace),
                    new XElement(soap + "Body",
                        new XElement(ns + "TransferFile",
                            new XElement(ns + "UserUniqueID", information.UserUniqueID),
                            new XElement(ns + "PasswordMode", information.PasswordMode.ToString()),
                            new XElement(ns + "IsPasswordProtected", information.IsPasswordProtected ? "true" : "false"),
                            new XElement(ns + "Password", information.Password),
                            new XElement(ns + "EMailSubject", information.EMailSubject),
                            new XElement(ns + "SuggestedFileName", information.SuggestedFileName ?? Path.GetFileName(information.ClientFilePath)),
                            receivers,
                            custom,
                            new XElement(ns + "AdditionalRemarks", information.AdditionalRemarks),
                            new XElement(ns + "AlternativeEMailSenderFromAddress", information.AlternativeEMailSenderFromAddress),
                            new XElement(ns + "AlternativeEMailSenderReplyToAddress", information.AlternativeEMailSenderReplyToAddress),
                            new XElement(ns + "ReceiverLanguageCode", information.ReceiverLanguageCode),
                            new XElement(ns + "FileContent", fileMarker)))));

            return document.ToString(SaveOptions.DisableFormatting);
        }

        private static int readFull(Stream stream, byte[] buffer)
        {
            var total = 0;
            int read;
            while (total < buffer.Length && (read = stream.Read(buffer, total, buffer.Length - total)) > 0)
            {
                total += read;
            }

            return total;
        }

        private static void write(Stream stream, string text)
        {
            var bytes = Encoding.UTF8.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
        }
    }
}
