/*
 * Settings and capability flags for the satellite transfer protocol. It holds two API keys, an
 * optional proxy and the service address, and by default Expect100Continue is on.
 */
using SyvaZa.Runtime.Protocols.Base;
using System.Net;

namespace SyvaZa.Runtime.Protocols.SatelliteFileTransferProtocol
{
    public class SatelliteFileTransferConfiguration : BasePublishingConfiguration
    {
        #region --- settings ---

        /// <summary>
        /// The initializer sets this before any object initializer, so callers who want it off must
        /// set false explicitly.
        /// </summary>
        public bool Expect100Continue { get; set; } = true;
        public string ApiKey1 { get; set; }
        public string ApiKey2 { get; set; }
        public IWebProxy Proxy { get; set; }
        public string ServerWebServiceUri { get; set; }

        #endregion

        #region --- interface ---

        public override string Identifier
        {
            get { return "Satellite Transfer"; }
        }

        /// <summary>
        /// Command execution, chmod, folder sending and browsing are reported as unsupported; file
        /// and folder removal and downloading are reported as supported.
        /// </summary>
        public override bool SupportsCommandExecution
        {
            get { return false; }
        }

        public override bool SupportsChmodExecution
        {
            get { return false; }
        }

        public override bool SupportsSendFolderExecution
        {
            get { return false; }
        }

        public override bool SupportsFileRemovalExecution
        {
            get { return true; }
        }

        public override bool SupportsFolderRemovalExecution
        {
            get { return true; }
        }

        public override bool SupportsFolderBrowsing
        {
            get { return false; }
        }

        public override bool SupportsDownloadingFromServer
        {
            get { return true; }
        }

        #endregion

    }
}
