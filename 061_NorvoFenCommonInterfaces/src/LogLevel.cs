namespace NorvoFen.CommonInterfaces
{
	/// <summary>
	/// Severity of a text sent to an <see cref="ILogTarget"/>.
	/// </summary>
	public enum LogLevel
	{
		Info,
		Warning,
		Error
	}
}
