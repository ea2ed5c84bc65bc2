namespace NorvoFen.Tests.MainProgram
{
	using System;
	using System.Diagnostics;
	using System.IO;
	using System.Text;
	using System.Threading;
	using NorvoFen.RuntimeBusinessLogic.FolderStorages;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Create;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Import;
	using Xunit;
	using ZetaLongPaths;

	/// <summary>
	/// Opening an existing website from the main program's start (producer-core.exe under mono on the
	/// test's display, a new user folder): the project folder named on the command line opens in the main
	/// window, whose page tree selects its first page (the program traces that selection); a folder that
	/// holds no project is refused and the program stays open.
	/// </summary>
	public sealed class OpenWebsiteTests : IDisposable, IGlobalFolderEnvironment
	{
		private static string ProgramFolder => Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
			"..", "..", "..", "..", "NorvoFen.Main", "bin", "Debug"));

		private readonly string _folder = Path.Combine(Path.GetTempPath(), "open-website-" + Guid.NewGuid().ToString("N"));

		public FolderStorageManager FolderStorageManager => new FolderStorageManager(new ZlpDirectoryInfo(Path.Combine(_folder, "made")));

		public void Dispose()
		{
			if (Directory.Exists(_folder)) Directory.Delete(_folder, true);
		}

		/// <summary>A project made by the runtime as the new-website wizard makes it, with the pages given.</summary>
		private string makeProject(params string[] pageNames)
		{
			var path = new WebProjectCreationController(new WebProjectCreateContext { Context = new WebProjectContext() })
				.CreateProject(new WebProjectCreateInformation2 { WebName = "Site", GlobalFolderEnvironment = this })
				.ProjectFileOrFolderPath;
			var project = new WebProject(new WebProjectContext());
			project.Load(path);
			foreach (var name in pageNames)
			{
				var page = project.PageManager.FactorNewPage();
				page.Name = name;
				page.IsActive = true;
				page.IsVisible = true;
				page.OrderPosition = project.PageManager.GetMaxChildPosition(page.ParentPage) + 1;
				page.Store();
			}
			project.Close();
			return path.FullName;
		}

		/// <summary>Starts the program with the arguments; everything it writes (its traces too) goes to output.</summary>
		private Process start(StringBuilder output, params string[] args)
		{
			var home = Path.Combine(_folder, "home");
			Directory.CreateDirectory(home);
			// Without starting the tray companion beside it, which would outlive the test.
			var info = new ProcessStartInfo("mono", "producer-core.exe -AutoStartTaskBarBuddy false \"" + string.Join("\" \"", args) + "\"")
			{
				WorkingDirectory = ProgramFolder,
				UseShellExecute = false,
				RedirectStandardError = true,
				RedirectStandardOutput = true,
			};
			info.EnvironmentVariables["HOME"] = home;
			info.EnvironmentVariables["MONO_IOMAP"] = "all";
			info.EnvironmentVariables["MONO_TRACE_LISTENER"] = "Console.Error";
			var process = Process.Start(info);
			DataReceivedEventHandler received = (s, e) => { lock (output) output.AppendLine(e.Data); };
			process.OutputDataReceived += received;
			process.ErrorDataReceived += received;
			process.BeginOutputReadLine();
			process.BeginErrorReadLine();
			return process;
		}

		private static bool waitFor(StringBuilder output, string text, TimeSpan timeout)
		{
			var end = DateTime.UtcNow + timeout;
			while (DateTime.UtcNow < end)
			{
				lock (output)
				{
					if (output.ToString().Contains(text)) return true;
				}
				Thread.Sleep(250);
			}
			return false;
		}

		private static void stop(Process process)
		{
			if (!process.HasExited) process.Kill();
			process.WaitForExit();
			process.Dispose();
		}

		[Fact]
		public void TheProjectFolderOnTheCommandLineOpensWithItsPagesAndIsRemembered()
		{
			var path = makeProject("Home", "About");
			var output = new StringBuilder();
			var process = start(output, "-quit", path);
			try
			{
				// "-quit" ends the program once the project named on the command line is open.
				// The output is read only once the program has ended (or failed to): it is still being written until then.
				if (!process.WaitForExit(90000)) lock (output) Assert.True(false, "the program did not end: " + output);
				process.WaitForExit();
				Assert.Contains("ExtendedTreeListControl.OnAfterSelect 'Home'", output.ToString());
				Assert.DoesNotContain("Exception", output.ToString());

				// The last project and the recent list, as the next start reads them.
				var settings = File.ReadAllText(Path.Combine(_folder, "home", ".config", "NorvoFen", "user-settings.xml"));
				Assert.Contains("name=\"LastWebProjectFileOrFolderPath\" type=\"string\">" + path + "<", settings);
				Assert.Contains("name=\"MRU\" type=\"string\">" + path + "<", settings);
			}
			finally
			{
				stop(process);
			}
		}

		[Fact]
		public void TheLastProjectReopensOnStartWhenTheStartSettingSaysSo()
		{
			var path = makeProject("Home");
			var output = new StringBuilder();
			// Settings given on the command line stand for the stored ones (no project is named itself).
			var process = start(output, "-RuntimeBaseConfiguration.StartupBehaviour", "AlwaysContinueLastOpenedProject", "-LastWebProjectFileOrFolderPath", path);
			try
			{
				Assert.True(waitFor(output, "ExtendedTreeListControl.OnAfterSelect 'Home'", TimeSpan.FromSeconds(60)), "not opened: " + output);
				Assert.False(process.HasExited, "the program ended: " + output);
			}
			finally
			{
				stop(process);
			}
		}

		[Fact]
		public void MonitoringSwitchedOffStaysOffWhenTheProjectOpensAgain()
		{
			var path = makeProject("Home");
			// As the web settings store "Projektzustand überwachen" switched off: the watched projects' list without it.
			var list = Path.Combine(_folder, "home", ".config", "NorvoFen", "Settings", "monitored-projects.txt");
			Directory.CreateDirectory(Path.GetDirectoryName(list));
			File.WriteAllText(list, string.Empty);
			var output = new StringBuilder();
			var process = start(output, "-quit", path);
			try
			{
				// The output is read only once the program has ended (or failed to): it is still being written until then.
				if (!process.WaitForExit(90000)) lock (output) Assert.True(false, "the program did not end: " + output);
				Assert.Contains("ExtendedTreeListControl.OnAfterSelect 'Home'", output.ToString());
				Assert.DoesNotContain(path, File.ReadAllText(list));
			}
			finally
			{
				stop(process);
			}
		}

		[Fact]
		public void AFolderWithoutAProjectIsRefusedAndTheProgramStaysOpen()
		{
			var empty = Path.Combine(_folder, "empty");
			Directory.CreateDirectory(empty);
			var output = new StringBuilder();
			var process = start(output, empty);
			try
			{
				Assert.True(waitFor(output, "is no project folder", TimeSpan.FromSeconds(60)), "no refusal: " + output);
				Thread.Sleep(3000);
				Assert.False(process.HasExited, "the program ended: " + output);
				Assert.DoesNotContain("OnAfterSelect '", output.ToString().Replace("OnAfterSelect ''", string.Empty));
			}
			finally
			{
				stop(process);
			}
		}
	}
}
