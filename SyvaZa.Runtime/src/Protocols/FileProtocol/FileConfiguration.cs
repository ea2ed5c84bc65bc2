/*
 * Settings for publishing by file copy, optionally connecting to a UNC share with the configured
 * credentials, plus a server root folder that file removal keeps. Of its capability flags, only
 * file removal and folder removal report support.
 */
using SyvaZa.Runtime.Protocols.Base;

namespace SyvaZa.Runtime.Protocols.FileProtocol
{
    public class FileConfiguration : BasePublishingConfiguration
    {
        public FileConfiguration()
        {
        }

        /// <summary>
        /// Target of the network connection opened by the engine when UseImpersonation is set.
        /// </summary>
        public string RemoteName { get; set; } // UNC path
        public bool UseImpersonation { get; set; }

        /// <summary>
        /// Root folder that DoRemoveFile never deletes, even when a removal leaves it empty; null
        /// or empty turns that guard off.
        /// </summary>
        public string ServerFolder { get; set; }

        public override string Identifier => "SMB file copy";
        public override bool SupportsCommandExecution => false;
        public override bool SupportsChmodExecution => false;
        public override bool SupportsSendFolderExecution => false;
        public override bool SupportsFileRemovalExecution => true;
        public override bool SupportsFolderRemovalExecution => true;
        public override bool SupportsFolderBrowsing => false;
        public override bool SupportsDownloadingFromServer => false;
    }
}
