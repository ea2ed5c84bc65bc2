/*
 * Declares the capabilities of an SCP configuration built on the FTP base configuration: no
 * command execution and no folder sending, but file and folder removal are supported. Every flag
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
                return true;
            }
        }

        public override bool SupportsFolderRemovalExecution
        {
            get
            {
                return true;
            }
        }

        public override string Identifier => "SCP";

        public override bool SupportsFolderBrowsing => false;

        public override bool SupportsDownloadingFromServer => false;

    }
}
