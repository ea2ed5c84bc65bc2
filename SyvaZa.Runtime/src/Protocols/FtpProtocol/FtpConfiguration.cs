/*
 * FTP-specific settings on top of the shared base configuration: TLS options, boolean switches for
 * data-channel and directory handling, and fixed capability answers. They declare command, chmod,
 * file and folder removal, download and browsing support, but no whole-folder sending, and they
 * identify the protocol as "FTP".
 */
using Rebex.Net;
using SyvaZa.Runtime.Protocols.Base;

namespace SyvaZa.Runtime.Protocols.FtpProtocol
{
    public class FtpConfiguration : BaseFtpConfiguration
    {
        public FtpTlsSettings TlsSettings { get; set; }

        public bool EnableImproperDataCloseWorkaround { get; set; }

		public bool AlternativeDirectoryDetection { get; set; }

        public bool IgnorePassiveModeAddress { get; set; }

		public bool ConnectPassiveLater { get; set; }

		public bool ForceExtendedDataChannelCommand { get; set; }

		public bool ExtendedPassiveMode { get; set; }

		public override bool SupportsCommandExecution
        {
            get { return true; }
        }

        public override bool SupportsChmodExecution { get; } = true;

		/// <summary>
		/// Unlike the other capability properties here, this one reports false.
		/// </summary>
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

        public override bool SupportsDownloadingFromServer
        {
            get { return true; }
        }

        public override bool SupportsFolderBrowsing
        {
            get { return true; }
        }

        public override string Identifier
        {
            get { return "FTP"; }
        }
    }
}
