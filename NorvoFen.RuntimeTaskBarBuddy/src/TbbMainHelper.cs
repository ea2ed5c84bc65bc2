namespace NorvoFen.RuntimeTaskBarBuddy
{
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.IO;
	using System.Linq;
	using System.Reflection;
	using System.Runtime.InteropServices;
	using System.Text;
	using EltaTor.Common;
	using EltaTor.Logging;
	using EltaTor.Tools.Storage;
	using ZetaLongPaths;

	/// <summary>
	/// Whether the main program starts the tray companion (producer-tbb) when it starts.
	/// </summary>
	public static class TbbMainHelper
	{
		public static bool AutoStartTaskBarBuddy
		{
			get { return ConvertHelper.ToBoolean(PersistanceHelper.RestoreValue("AutoStartTaskBarBuddy"), true); }
			set { PersistanceHelper.SaveValue("AutoStartTaskBarBuddy", value); }
		}
	}

	/// <summary>
	/// Starts and stops the tray companion, which stands beside the main program's executable.
	/// </summary>
	public static class TbbProcessHelper
	{
		private const string ProcessName = "producer-tbb";

		public static ZlpFileInfo TaskBarBuddyExeFilePath
		{
			get
			{
				var mainExe = new ZlpFileInfo(Assembly.GetEntryAssembly().Location);
				return mainExe.Directory.CombineFile(ProcessName + ".exe");
			}
		}

		public static void EnsureStarted()
		{
			if (getRunningProcesses().Any())
			{
				return;
			}

			var exe = TaskBarBuddyExeFilePath;
			if (!exe.Exists)
			{
				LogCentral.Current.Warn("Taskbar Buddy „" + exe.FullName + "“ not found; not started.");
				return;
			}

			LogCentral.Current.Info("Starting Taskbar Buddy „" + exe.FullName + "“.");
			Process.Start(new ProcessStartInfo(exe.FullName) { UseShellExecute = false, WorkingDirectory = exe.DirectoryName });
		}

		public static void EnsureStopped()
		{
			foreach (var process in getRunningProcesses())
			{
				try
				{
					LogCentral.Current.Info("Stopping Taskbar Buddy process " + process.Id + ".");
					if (!process.CloseMainWindow() || !process.WaitForExit(5000))
					{
						process.Kill();
					}
				}
				catch (Exception x)
				{
					LogCentral.Current.Warn(x, "Error stopping Taskbar Buddy process.");
				}
			}
		}

		private static IEnumerable<Process> getRunningProcesses()
		{
			return GetProcessesByProgramName(ProcessName);
		}

		/// <summary>The running processes of a program ("producer-core"), native or under mono.</summary>
		public static Process[] GetProcessesByProgramName(string programName)
		{
			return Process.GetProcesses().Where(p => GetProgramName(p).EqualsNoCase(programName) && !p.HasExited).ToArray();
		}

		/// <summary>The name of the program a process runs; null for one that ended since the list of processes was taken.</summary>
		public static string GetProgramName(Process process)
		{
			try
			{
				return monoProgramFilePath(process) is string filePath ? Path.GetFileNameWithoutExtension(filePath) : process.ProcessName;
			}
			catch (Exception x) when (x is InvalidOperationException || x is IOException || x is UnauthorizedAccessException)
			{
				return null;
			}
		}

		/// <summary>The program file a process runs (its main module, the mono binary for a program under mono).</summary>
		public static string GetProgramFilePath(Process process)
		{
			return monoProgramFilePath(process) ?? process.MainModule.FileName;
		}

		/// <summary>
		/// Mono lists another process that runs a managed program as "mono"/"mono-sgen": the program is the
		/// first ".exe" on its command line, taken from its working folder. Null for any other process.
		/// </summary>
		private static string monoProgramFilePath(Process process)
		{
			var procFolderPath = "/proc/" + process.Id + "/";
			if (!process.ProcessName.StartsWith("mono", StringComparison.OrdinalIgnoreCase) || !File.Exists(procFolderPath + "cmdline"))
			{
				return null;
			}
			var program = File.ReadAllText(procFolderPath + "cmdline").Split('\0').Skip(1).FirstOrDefault(a => a.EndsWith(".exe", StringComparison.OrdinalIgnoreCase));
			var buffer = new byte[4096];
			var length = program == null ? -1 : readlink(procFolderPath + "cwd", buffer, buffer.Length);
			return length < 0 ? null : Path.GetFullPath(Path.Combine(Encoding.UTF8.GetString(buffer, 0, length), program));
		}

		[DllImport("libc", SetLastError = true)]
		private static extern int readlink(string path, byte[] buffer, int size);
	}

	/// <summary>
	/// One request the main program's IPC server received from the tray companion:
	/// "command" or "command?name=value&amp;name2=value2".
	/// </summary>
	public sealed class TbbIpcParsedCommandAndParameters
	{
		public string Command { get; set; }
		public TbbIpcParameters Parameters { get; } = new TbbIpcParameters();
	}

	/// <summary>The named values of a request.</summary>
	public sealed class TbbIpcParameters : Dictionary<string, string>
	{
		public TbbIpcParameters() : base(StringComparer.OrdinalIgnoreCase) { }

		public T Value<T>(string name, T defaultValue)
		{
			if (!TryGetValue(name, out string text) || text == null)
			{
				return defaultValue;
			}
			return (T)Convert.ChangeType(text, Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T), System.Globalization.CultureInfo.InvariantCulture);
		}
	}

	public static class TbbIpcCommandHelper
	{
		public static TbbIpcParsedCommandAndParameters ParseRawCommandAndParams(string request)
		{
			var result = new TbbIpcParsedCommandAndParameters();
			request = request ?? string.Empty;

			int q = request.IndexOf('?');
			result.Command = (q < 0 ? request : request.Substring(0, q)).Trim();
			if (q >= 0)
			{
				foreach (string pair in request.Substring(q + 1).Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
				{
					int eq = pair.IndexOf('=');
					string name = Uri.UnescapeDataString(eq < 0 ? pair : pair.Substring(0, eq));
					string value = eq < 0 ? string.Empty : Uri.UnescapeDataString(pair.Substring(eq + 1));
					result.Parameters[name] = value;
				}
			}
			return result;
		}
	}
}
