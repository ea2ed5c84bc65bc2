/*
 * Settings and capability flags for publishing through a hosting web service, which the producer
 * hosting engine copies into its client configuration when it opens. The constructor turns
 * Expect100Continue on by default, and the overridden properties tell callers which operations
 * this protocol accepts.
 */
using SyvaZa.Runtime.Protocols.Base;
using System.Net;

namespace SyvaZa.Runtime.Protocols.ProducerHostingProtocol
{
    public class ProducerHostingConfiguration : BasePublishingConfiguration
    {

        public ProducerHostingConfiguration()
        {
            Expect100Continue = true;
        }

        #region --- settings ---

        public string ApiKey { get; set; }
        public string ProducerUserEMailAddress { get; set; }
        public string ProducerUserPassword { get; set; }
        public bool Expect100Continue { get; set; }
        /// <summary>
        /// Null is passed through to the hosting client unchanged when the engine opens.
        /// </summary>
        public IWebProxy Proxy { get; set; }
        /// <summary>
        /// Parsed with new Uri during open, so a null or malformed value fails there and not when
        /// it is set.
        /// </summary>
        public string ServerWebServiceUri { get; set; }

        #endregion

        #region --- interface ---

        public override string Identifier
        {
            get { return "Producer Hosting"; }
        }

        public override bool SupportsCommandExecution
        {
            get { return true; }
        }

        /// <summary>
        /// Getter-only auto-property that neither the constructor nor an initializer assigns, so it
        /// always returns false.
        /// </summary>
        public override bool SupportsChmodExecution
        {
            get;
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
