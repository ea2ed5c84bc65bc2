namespace NorvoFen.CommonInterfaces
{
	/// <summary>
	/// Severity of a text sent to an <see cref="ILogTarget"/>.
	/// </summary>
	public enum LogLevel
	{
		/// <summary>A text sent without a level.</summary>
		Default,
		Info,
		Warning,
		Error
	}
}
