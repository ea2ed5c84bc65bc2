namespace EltaTor.Logging
{
	/// <summary>
	/// Whether a program writes log files and where; handed to work that starts other processes, so
	/// that they log alike.
	/// </summary>
	public class LoggingInfos
	{
		public bool IsActive { get; set; }

		/// <summary>The folder the log files go to.</summary>
		public string LogFolderBasePath { get; set; }
	}
}
