using System;
using System.Net;

namespace LorriLin.ClientRuntime.Main
{
    /// <summary>
    /// Configuration for php file transfer client
    /// </summary>
    public sealed class PhpFileTransferClientConfiguration
    {
        /// <summary>
        /// Value for api key 1
        /// </summary>
        public string ApiKey1 
        {
            get; set; 
        }

        /// <summary>
        /// Value for api key 2
        /// </summary>
        public string ApiKey2
        {
            get; set; 
        }

        /// <summary>
        /// Overrides the 100 Continue header, currently with no workaround for better performance to avoid HTTP 417.
        /// </summary>
        public bool Expect100Continue
        {
            get;
            set;
        }

        /// <summary>
        /// The proxy the client should use to access the network.
        /// </summary>
        public IWebProxy Proxy
        {
            get; set; 
        }

        /// <summary>
        /// The base uri that is used to make the service calls to the php server.
        /// 
        /// The protocol should be https to guarantee a secure data transfer.
        /// </summary>
        public Uri ServerPhpBaseUri
        {
            get; set;
        }

        public IPhpFileTransferClientProgressNotify ProgressNotify
        {
            get; set;
        }

        /// <summary>
        /// The size of the packages that should be used to upload the data to the server. Should be between 32K and 512K.
        /// Defaults to 48K (49152 byte).
        /// </summary>
        public int ChunkSizeBytes
        {
            get;
            set;
        }

        /// <summary>
        /// The time which should be wait between each chunk transfer
        /// </summary>
        public TimeSpan ChunkDelay { get; set; }

        /// <summary>
        /// Zip compression is only used, if the capability is available at the server. If it is not available, files are send directly. If this property is set to true and zip is available on the server, all files are transfered as zip and automatically unpacked at the server if the server supports.
        /// </summary>
        public bool TransferFilesAsZip
        {
            get;
            set;
        }

        /// <summary>
        /// If this property is set to true and zip is available on the server, all files are transfered as password secured zip and automatically unpacked at the server if the server supports.
        /// </summary>
        public bool PasswordProtectSentZips
        {
            get;
            set;
        }

        /// <summary>
        /// Constructor, will set default values
        /// </summary>
        public PhpFileTransferClientConfiguration()
        {
            // Set defaults
            ChunkSizeBytes = 49152;
            ChunkDelay = new TimeSpan(0, 0, 1);
            Expect100Continue = true;
        }

    }
}
