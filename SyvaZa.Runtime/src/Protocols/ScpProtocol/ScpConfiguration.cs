/*
 * Declares the capabilities of an SCP configuration built on the FTP base configuration: no
 * command execution, no folder sending and no file or folder removal. Every flag
 * is a constant, so no instance setting can change it.
 */
using SyvaZa.Runtime.Protocols.Base;

namespace SyvaZa.Runtime.Protocols.ScpProtocol
{
    public class ScpConfiguration : BaseFtpConfiguration
    {
        public override bool SupportsCommandExecution
        {
            get
            {
                return false;
            }
        }

        public override bool SupportsSendFolderExecution
        {
            get
            {
                return false;
            }
        }

        public override bool SupportsFileRemovalExecution
        {
            get
            {
                return false;
            }
        }

        public override bool SupportsFolderRemovalExecution
        {
            get
            {
                return false;
            }
        }

        public override string Identifier => "SCP";

        public override bool SupportsFolderBrowsing => false;

        public override bool SupportsDownloadingFromServer => false;

    }
}
