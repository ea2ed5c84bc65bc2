namespace NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings
{
	/// <summary>How the website is sent to the web server.</summary>
	public enum WebPublishingProtocolType
	{
		Ftp,
		FtpOverSsl,
		Sftp,

		/// <summary>Copied into a folder of this machine or of the network.</summary>
		FileCopy,

		/// <summary>Sent to the maker's hosting through its web service.</summary>
		ProducerHosting,

		/// <summary>Sent to a PHP script on the web server (satellite file transfer).</summary>
		PhpFileTransfer,

		/// <summary>Sent by external programs the user names.</summary>
		External,

		ElektronikerEngineAlpha,
		RalvenorUploader,
		Push,
		DropSys,
		DopsiDeltaSync,
		ZwpVanillaWebDav,

		// The names the wizard pages use for the same protocols.
		FTP = Ftp,
		FTPS = FtpOverSsl,
		SFTP = Sftp,
		CopyInNetwork = FileCopy,
		ZpHosting = ProducerHosting
	}
}
