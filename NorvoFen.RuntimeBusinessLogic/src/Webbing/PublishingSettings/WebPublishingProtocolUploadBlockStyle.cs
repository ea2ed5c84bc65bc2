namespace NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings
{
	/// <summary>In which portions the files are handed to the publishing engine.</summary>
	public enum WebPublishingProtocolUploadBlockStyle
	{
		Default,

		/// <summary>The files of one page together.</summary>
		OnePageOneFile,

		/// <summary>Each file on its own, one after the other.</summary>
		OneFileAfterOneByOne,

		/// <summary>The external program gets the whole output folder in one command.</summary>
		UploadWholeWebProjectInOneSendCommand,

		/// <summary>The external program is started for each file to send or to delete.</summary>
		UploadAndDeleteSingleFiles
	}
}
