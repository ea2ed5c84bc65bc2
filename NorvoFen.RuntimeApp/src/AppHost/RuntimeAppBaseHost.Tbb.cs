namespace NorvoFen.RuntimeApp.AppHost
{
	using NorvoFen.SuperSlimScriptingEngineProfiler.Helper;

	public abstract partial class RuntimeAppBaseHost
	{
		/// <summary>
		/// The profiler the script engine of the host's projects reports to (none unless a host says).
		/// </summary>
		public virtual ProfilerInfos UseProfiler { get; set; } = new ProfilerInfos();
	}
}
