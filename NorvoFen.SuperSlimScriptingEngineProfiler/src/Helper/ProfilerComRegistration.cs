namespace NorvoFen.SuperSlimScriptingEngineProfiler.Helper
{
	using System;
	using System.Diagnostics;
	using System.IO;

	/// <summary>
	/// Registers the profiler's COM server (SuperSlimScriptingEngineProfiler.dll beside the program)
	/// with regsvr32, so that the script engine finds it; nothing happens where there is no such
	/// file or no Windows.
	/// </summary>
	public static class ProfilerComRegistration
	{
		public const string ProfilerDllFileName = @"SuperSlimScriptingEngineProfiler.dll";

		public static void Register()
		{
			run(string.Empty);
		}

		public static void Unregister()
		{
			run(@"/u ");
		}

		private static void run(string arguments)
		{
			var dll = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ProfilerDllFileName);
			if (Environment.OSVersion.Platform != PlatformID.Win32NT || !File.Exists(dll))
			{
				return;
			}

			using (var process = Process.Start(new ProcessStartInfo(@"regsvr32.exe", arguments + @"/s """ + dll + @"""") { UseShellExecute = false, CreateNoWindow = true }))
			{
				process?.WaitForExit();
			}
		}
	}
}
