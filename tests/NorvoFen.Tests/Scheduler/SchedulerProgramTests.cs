namespace NorvoFen.Tests.Scheduler
{
	using System;
	using System.Diagnostics;
	using System.IO;
	using System.Net;
	using System.Text;
	using System.Threading;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Engine;
	using NorvoFen.RuntimeBusinessLogic.Upgrading.WebProject;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;
	using SyvaZa.Runtime.Main;
	using Xunit;
	using ZetaIpc.Runtime.Helper;

	/// <summary>The scheduler program (producer-scheduler.exe) run on a project made by 064, with the layout and widget libraries on loopback.</summary>
	public class SchedulerProgramTests
	{
		private sealed class Run
		{
			public int ExitCode;
			public string Output;
		}

		/// <summary>Answers every SOAP call of the layout and widget libraries with an empty result ("nothing newer"); stops when disposed.</summary>
		private sealed class LibraryServices : IDisposable
		{
			private readonly HttpListener _listener = new HttpListener();

			public LibraryServices()
			{
				Url = "http://127.0.0.1:" + FreePortHelper.GetFreePort() + "/";
				_listener.Prefixes.Add(Url);
				_listener.Start();
				new Thread(serve) { IsBackground = true }.Start();
			}

			public string Url { get; }

			private void serve()
			{
				try
				{
					while (true)
					{
						var context = _listener.GetContext();
						var action = context.Request.Headers["SOAPAction"].Trim('"');
						action = action.Substring(action.LastIndexOf('/') + 1);
						var body = Encoding.UTF8.GetBytes(
							"<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>" +
							$"<{action}Response xmlns=\"http://www.product-site.example/webservices/\"><{action}Result /></{action}Response></soap:Body></soap:Envelope>");
						context.Response.ContentType = "text/xml; charset=utf-8";
						context.Response.OutputStream.Write(body, 0, body.Length);
						context.Response.Close();
					}
				}
				catch (HttpListenerException)
				{
				}
				catch (ObjectDisposedException)
				{
				}
			}

			public void Dispose()
			{
				_listener.Close();
			}
		}

		private static Run runScheduler(string backendUrl, string arguments, string home)
		{
			var info = new ProcessStartInfo("mono", $"producer-scheduler.exe -backendUrl {backendUrl} {arguments}")
			{
				WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
				UseShellExecute = false,
				RedirectStandardOutput = true
			};
			info.EnvironmentVariables["HOME"] = home;
			using (var process = Process.Start(info))
			{
				var output = process.StandardOutput.ReadToEnd();
				Assert.True(process.WaitForExit(120000), "The scheduler did not end.");
				return new Run { ExitCode = process.ExitCode, Output = output };
			}
		}

		private static Run runScheduler(SchedulerProject site, string jobs)
		{
			var projectFolder = site.Project.BaseFolderPath.FullName;
			WebProjectCloseAndOpenController.FullyCloseWebProject(site.Project);
			using (var services = new LibraryServices())
			{
				return runScheduler(services.Url, $"{jobs} \"{projectFolder}\"", site.Folder);
			}
		}

		private static void setFileServer(SchedulerProject site)
		{
			site.Project.SettingsPublishing.PublishingServer = new WebPublishingServer { Protocol = WebPublishingProtocolType.FileCopy, ServerFolder = Path.Combine(site.Folder, "server") };
			site.Project.SettingsPublishing.Store();
		}

		[Fact]
		public void BuildRendersThePagesIntoTheOutputFolder()
		{
			using (var site = new SchedulerProject())
			{
				var output = RenderEngine.GetOutputFolderPath(site.Project).FullName;

				var run = runScheduler(site, "-build");

				Assert.Equal(0, run.ExitCode);
				Assert.Contains("Hello <b>world</b>", File.ReadAllText(Path.Combine(output, "index.html")));
			}
		}

		[Fact]
		public void PublishBuildsAndCopiesTheSiteToTheFileServer()
		{
			using (var site = new SchedulerProject())
			{
				setFileServer(site);

				var run = runScheduler(site, "-publish");

				Assert.Equal(0, run.ExitCode);
				Assert.Contains("Hello <b>world</b>", File.ReadAllText(Path.Combine(site.Folder, "server", "index.html")));
			}
		}

		[Fact]
		public void UpgradeProjectAddsTheTablesAnOlderProjectLacks()
		{
			using (var site = new SchedulerProject())
			{
				var folder = site.Project.BaseFolderPath.FullName;
				site.Project.DataQuerier.ExecuteNonQuery("DROP TABLE [RenderFileOperationJob]");

				var run = runScheduler(site, "-command upgrade-project -dbversion 3");

				Assert.Equal(0, run.ExitCode);
				Assert.Empty(WebProjectUpgradeController.CheckUpdate(new WebProjectUpgradeCheckInformation { WebProjectBaseFolderPath = folder }).MissingSchemaObjects);
			}
		}

		[Fact]
		public void OnlyTheJobsAskedForRun()
		{
			using (var site = new SchedulerProject())
			{
				setFileServer(site);

				var run = runScheduler(site, "-build");

				Assert.Equal(0, run.ExitCode);
				Assert.False(Directory.Exists(Path.Combine(site.Folder, "server")));
			}
		}

		[Fact]
		public void AMissingProjectFolderOrAnUnansweredLibraryEndsWithFailure()
		{
			var home = Path.Combine(Path.GetTempPath(), "scheduler-tests-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(home);
			try
			{
				var missing = runScheduler("http://127.0.0.1:9/", $"-build \"{Path.Combine(home, "no such project")}\"", home);
				Assert.Equal(1, missing.ExitCode);
				Assert.Contains("either not specified or does not exist", missing.Output);
			}
			finally
			{
				Directory.Delete(home, true);
			}

			using (var site = new SchedulerProject())
			{
				var output = RenderEngine.GetOutputFolderPath(site.Project).FullName;
				var projectFolder = site.Project.BaseFolderPath.FullName;
				WebProjectCloseAndOpenController.FullyCloseWebProject(site.Project);

				var unanswered = runScheduler("http://127.0.0.1:9/", $"-build \"{projectFolder}\"", site.Folder);

				Assert.Equal(1, unanswered.ExitCode);
				Assert.False(File.Exists(Path.Combine(output, "index.html")));
			}
		}

		[Fact]
		public void UpgradeIsNeededOnlyForAnOlderOrForcedProject()
		{
			using (var site = new SchedulerProject())
			{
				var folder = site.Project.BaseFolderPath.FullName;
				Assert.False(WebProjectUpgradeController.CheckUpdate(new WebProjectUpgradeCheckInformation { WebProjectBaseFolderPath = folder }).NeedUpgrade);

				WebProjectUpgradeController.ForceDbVersion(site.Project, 3);
				Assert.True(WebProjectUpgradeController.CheckUpdate(new WebProjectUpgradeCheckInformation { WebProjectBaseFolderPath = folder }).NeedUpgrade);

				WebProjectUpgradeController.UpgradeDatabase(folder);
				Assert.False(WebProjectUpgradeController.CheckUpdate(new WebProjectUpgradeCheckInformation { WebProjectBaseFolderPath = folder }).NeedUpgrade);
			}
		}
	}
}
