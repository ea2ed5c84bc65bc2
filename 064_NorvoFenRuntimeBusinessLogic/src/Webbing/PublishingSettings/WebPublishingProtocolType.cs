namespace NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings
{
	/// <summary>How the website is sent to the web server.</summary>
	public enum WebPublishingProtocolType
	{
		Ftp,
		FtpOverSsl,
		Sftp,

		/// <summary>Copied into a folder of this machine or of the network.</summary>
		FileCopy
	}
}
