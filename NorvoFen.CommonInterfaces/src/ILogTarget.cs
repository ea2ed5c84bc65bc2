namespace NorvoFen.CommonInterfaces
{
	/// <summary>
	/// Receives the log texts of a long running job (the host, an output window, ...).
	/// </summary>
	public interface ILogTarget
	{
		void Log(string text);

		void Log(LogLevel level, string text);

		void LogWarning(string text);

		void LogWarning(LogLevel level, string text);

		void LogError(string text);

		void LogError(LogLevel level, string text);

		/// <summary>
		/// Writes what was logged so far to the log file.
		/// </summary>
		void WriteLogToFile();

		/// <summary>
		/// The text logged before the last one at the given level, or null.
		/// </summary>
		string GetPrevLogMessage(LogLevel level);

		bool AutoBreak { set; }
	}
}
