namespace NorvoFen.SuperSlimScriptingEngineProfiler.Helper
{
	/// <summary>
	/// Tells the script engine of a build whether to profile its scripts (the user's logging
	/// settings switch it on; the tray companion and the scheduler never do).
	/// </summary>
	public class ProfilerInfos
	{
		public bool UseProfiler { get; set; }
	}
}
