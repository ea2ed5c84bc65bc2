namespace NorvoFen.RuntimeBusinessLogic.Rendering.Scripting.Testing
{
	using System;
	using System.Runtime.InteropServices;
	using EltaTor.Logging;
	using NorvoFen.SuperSlimScriptingEngineProfiler.Helper;

	/// <summary>
	/// Checks that the Windows script engine (VBScript, class ID B54F3741-5B07-11CF-A4B0-00AA004A55E8)
	/// can be created. A broken registration of it throws (a COM error naming the class ID and
	/// 8007007e), which the caller recognises and offers to repair. Without Windows there is no such
	/// engine and nothing is checked.
	/// </summary>
	public static class ScriptEngineAvailabilityCheckController
	{
		public const string VBScriptClassID = @"B54F3741-5B07-11CF-A4B0-00AA004A55E8";

		public static void RunTests(ProfilerInfos profilerInfos)
		{
			if (Environment.OSVersion.Platform != PlatformID.Win32NT)
			{
				LogCentral.Current.LogInfo(@"Script engine test skipped: no Windows script engine on this system.");
				return;
			}

			var type = Type.GetTypeFromCLSID(new Guid(VBScriptClassID), true);
			var engine = Activator.CreateInstance(type);
			try
			{
				LogCentral.Current.LogInfo(string.Format(@"Script engine test: created '{0}' (profiler {1}).",
					VBScriptClassID, profilerInfos != null && profilerInfos.UseProfiler ? @"on" : @"off"));
			}
			finally
			{
				if (engine != null && Marshal.IsComObject(engine))
				{
					Marshal.ReleaseComObject(engine);
				}
			}
		}
	}
}
