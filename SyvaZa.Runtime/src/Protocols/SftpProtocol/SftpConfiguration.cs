/*
 * Holds the settings for an SFTP connection on top of the shared FTP-style base. It adds SSH
 * settings, an optional private key and two switches, and reports which operations SFTP supports.
 */
using SyvaZa.Runtime.Configuration;
using SyvaZa.Runtime.Protocols.Base;

namespace SyvaZa.Runtime.Protocols.SftpProtocol
{
	public class SftpConfiguration : BaseFtpConfiguration
	{
		public SftpSshSettings SftpSshSettings { get; set; }
		public FenneTraPrivateKey SshPrivateKey { get; set; }

		public override bool SupportsCommandExecution => true;

		/// <summary>
		/// Unlike the other flags, this is a get-only auto-property set to true rather than a fixed
		/// expression, so only a constructor of this class could change it.
		/// </summary>
		public override bool SupportsChmodExecution { get; } = true;

		/// <summary>
		/// Sending a whole folder is the one operation this configuration reports as unsupported.
		/// </summary>
		public override bool SupportsSendFolderExecution => false;

		public override bool SupportsFileRemovalExecution => true;

		public override bool SupportsFolderRemovalExecution => true;

		public override bool SupportsDownloadingFromServer => true;

		public override bool SupportsFolderBrowsing => true;

		public override string Identifier => "S-FTP";
		public bool DisableSftp4 { get; set; }
		public bool EnableRedundantCreateTimeWorkaround { get; set; }
	}
}
