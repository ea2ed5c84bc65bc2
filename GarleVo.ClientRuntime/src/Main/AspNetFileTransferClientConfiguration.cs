using System;
using System.Net;

namespace GarleVo.ClientRuntime.Main
{
    /// <summary>
    /// Configuration for the ASP.NET file transfer client.
    /// </summary>
    public sealed class AspNetFileTransferClientConfiguration
    {
        public AspNetFileTransferClientConfiguration()
        {
            ChunkSizeBytes = 49152;
            Expect100Continue = true;
        }

        public string ApiKey1 { get; set; }

        public string ApiKey2 { get; set; }

        public string ProducerUserEMailAddress { get; set; }

        public string ProducerUserPassword { get; set; }

        public bool Expect100Continue { get; set; }

        public IWebProxy Proxy { get; set; }

        /// <summary>
        /// The base uri of the web server; the service is at "_zpaft-{ApiKey1}/FileTransferCommunicationService.asmx" below it.
        /// </summary>
        public Uri ServerAspNetBaseUri { get; set; }

        public IAspNetFileTransferClientProgressNotify ProgressNotify { get; set; }

        /// <summary>
        /// The size of the packages that are used to upload the data to the server. Defaults to 48K (49152 byte).
        /// </summary>
        public int ChunkSizeBytes { get; set; }
    }
}
