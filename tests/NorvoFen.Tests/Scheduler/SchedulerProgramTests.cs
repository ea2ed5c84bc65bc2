/*
 * Runs the scheduler executable under mono as a child process on prepared projects and checks its
 * exit code, its console output and what it leaves on disk. Before a run the in-process project is
 * fully closed. A small HttpListener stands in for the layout and widget library services at the
 * backend URL, and the child's HOME is the site folder. The jobs covered are build, publish,
 * upgrade, cleanup with page keywords, database conversion and re-applying an exported branch,
 * plus failures on a missing project, an unanswered backend or a missing branch. Results are read
 * back by reloading the folder in a new WebProject.
 */
namespace NorvoFen.Tests.Scheduler
{
	using System;
	using System.Data;
	using System.Diagnostics;
	using System.IO;
	using System.Linq;
	using System.Net;
	using System.Text;
	using System.Threading;
	using NorvoFen.RuntimeBase.Files;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Configuration;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Scopes;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Tools;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Engine;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
	using NorvoFen.RuntimeBusinessLogic.Upgrading.WebProject;
	using NorvoFen.RuntimeBusinessLogic.Webbing.BranchesContentImportExport.Branches;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using NorvoFen.RuntimeBusinessLogic.Webbing.ProjectStorage;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;
	using SyvaZa.Runtime.Main;
	using Xunit;
	using ZetaIpc.Runtime.Helper;
	using ZetaLongPaths;

	/// <summary>The scheduler program (producer-scheduler.exe) run on a project made by 064, with the layout and widget libraries on loopback.</summary>
	public class SchedulerProgramTests
	{
		/// <summary>
		/// Exit code and everything the process wrote to standard output, collected after it ended.
		/// </summary>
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
				// A free loopback port per instance lets several services run side by side; the
				// URL ends in a slash, as HttpListener prefixes require.
				Url = "http://127.0.0.1:" + FreePortHelper.GetFreePort() + "/";
				_listener.Prefixes.Add(Url);
				_listener.Start();
				new Thread(serve) { IsBackground = true }.Start();
			}

			public string Url { get; }

			private void serve()
			{
				// Closing the listener in Dispose makes the waiting GetContext throw one of the
				// two caught exceptions, which quietly ends the loop and the thread.
				try
				{
					while (true)
					{
						var context = _listener.GetContext();
						// The quoted SOAPAction is cut after its last slash to get the operation
						// name. An action ending in "/Op" gets an OpResponse holding an empty
						// OpResult.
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
			// Starts in the test output folder, where the executable is looked up by its bare
			// name; standard output is redirected so it can be returned.
			var info = new ProcessStartInfo("mono", $"producer-scheduler.exe -backendUrl {backendUrl} {arguments}")
			{
				WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
				UseShellExecute = false,
				RedirectStandardOutput = true
			};
			// HOME points the child at the per-test folder, so what it keeps under the user's home
			// stays inside the test's folder.
			info.EnvironmentVariables["HOME"] = home;
			using (var process = Process.Start(info))
			{
				// Reading all output before waiting keeps a full pipe from stalling the child; the
				// wait then allows two minutes before failing.
				var output = process.StandardOutput.ReadToEnd();
				Assert.True(process.WaitForExit(120000), "The scheduler did not end.");
				return new Run { ExitCode = process.ExitCode, Output = output };
			}
		}

		private static Run runScheduler(SchedulerProject site, string jobs)
		{
			var projectFolder = site.Project.BaseFolderPath.FullName;
			// Closed fully before the child starts, so the two processes never hold the project
			// open together; later checks reload the folder.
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
				// Dropping a table makes the project older than its schema; after the command the
				// missing-objects check has to come back empty.
				site.Project.DataQuerier.ExecuteNonQuery("DROP TABLE [RenderFileOperationJob]");

				var run = runScheduler(site, "-command upgrade-project -dbversion 3");

				Assert.Equal(0, run.ExitCode);
				Assert.Empty(WebProjectUpgradeController.CheckUpdate(new WebProjectUpgradeCheckInformation { WebProjectBaseFolderPath = folder }).MissingSchemaObjects);
			}
		}

		[Fact]
		public void AJobAfterUpgradeProjectRunsOnTheProject()
		{
			using (var site = new SchedulerProject())
			{
				var output = RenderEngine.GetOutputFolderPath(site.Project).FullName;

				// The -rebuild after the upgrade command is a second job in the same run; the
				// rendered page shows it ran on the upgraded project.
				var run = runScheduler(site, "-command upgrade-project -rebuild");

				Assert.Equal(0, run.ExitCode);
				Assert.Contains("Hello <b>world</b>", File.ReadAllText(Path.Combine(output, "index.html")));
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
				// With only -build asked for, the configured server folder must not appear.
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
				// No library service is started for these runs; this first run fails on the
				// project folder alone.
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

				// The project exists this time, but no listener answers the library calls, so the
				// run fails and no page is written.
				var unanswered = runScheduler("http://127.0.0.1:9/", $"-build \"{projectFolder}\"", site.Folder);

				Assert.Equal(1, unanswered.ExitCode);
				Assert.False(File.Exists(Path.Combine(output, "index.html")));
			}
		}

		/// <summary>The project's pages by name with a column of their row, read from the project's folder.</summary>
		private static System.Collections.Generic.Dictionary<string, string> readPages(string projectFolder, string column)
		{
			var project = new WebProject(new WebProjectContext());
			project.Load(new ZlpFileOrDirectoryInfo(projectFolder));
			try
			{
				// Only rows of Type 0 are read; `as string` turns a DBNull column into null.
				return project.DataQuerier.ExecuteTable($"SELECT [Name], [{column}] FROM [Page] WHERE [Type]=0").Rows.Cast<DataRow>()
					.ToDictionary(r => (string)r[0], r => r[1] as string);
			}
			finally
			{
				// Closed even when the query throws, so the folder is not left with an open
				// project.
				WebProjectCloseAndOpenController.FullyCloseWebProject(project);
			}
		}

		[Fact]
		public void CleanupAndPrepareStoresThePagesKeywords()
		{
			using (var site = new SchedulerProject())
			{
				// Keywords are lower-cased words ordered by count, then by first appearance. Roses
				// occurs three times, tulips twice counting the caption, then bloom, garden and
				// smell once each; and, our, in and the are left out, as are tags and the entity.
				var garden = site.AddPage(site.Project.PageManager.FactorNewPage(), "Garden", "<p>Roses and tulips: our <b>roses</b> bloom in the garden, the roses&nbsp;smell.</p>");
				// A Bild article: its caption counts, its picture's object address does not.
				var picture = new WebArticle(garden) { AreaName = "content", StyleName = "Image" };
				picture.Values["image"] = "oid://image/1dcdc0f2";
				picture.Values["caption"] = "Tulips";
				picture.Store();
				// As a project from the shipped template, made before pages kept keywords: the upgrade on open adds the column.
				site.Project.DataQuerier.ExecuteNonQuery("ALTER TABLE [Page] DROP COLUMN [Keywords]");
				var folder = site.Project.BaseFolderPath.FullName;

				var run = runScheduler(site, "-command cleanup-and-prepare");

				Assert.Equal(0, run.ExitCode);
				var keywords = readPages(folder, "Keywords");
				Assert.Equal("hello, world", keywords["Home"]);
				Assert.Equal("roses, tulips, bloom, garden, smell", keywords["Garden"]);
			}
		}

		[Fact]
		public void ConvertToSqlCeLeavesTheProjectInItsDatabaseFileWithItsPages()
		{
			using (var site = new SchedulerProject())
			{
				var folder = site.Project.BaseFolderPath.FullName;

				var run = runScheduler(site, "-command convert-to-sqlce");

				Assert.Equal(0, run.ExitCode);
				var project = new WebProject(new WebProjectContext());
				project.Load(new ZlpFileOrDirectoryInfo(folder));
				// Reopened in this process to show the converted database type and that the single
				// page still holds its article text.
				Assert.Equal(WebDatabaseType.SqlCe, project.DatabaseInformation.DatabaseType);
				var home = project.PageManager.GetAllPagesDeep(PageActiveMode.All, PageDirtyMode.All, StoreInformation.All).Single();
				Assert.Equal("Hello <b>world</b>", project.PageManager.GetArticles(home, PageActiveMode.All).Single().Values["text"]);
				WebProjectCloseAndOpenController.FullyCloseWebProject(project);
			}
		}

		/// <summary>
		/// Gives the project a layout of its own (in its folder, as the layout designer keeps one) with a logo item;
		/// with <paramref name="logo"/> its variant shows that picture as the logo.
		/// </summary>
		private static void useLogoLayout(SchedulerProject site, byte[] logo)
		{
			// Copies the shipped Standard layout into the project's own layouts folder as Logo and
			// points the settings at it, before the layout is loaded and given a logo item.
			ProducerFileHelper.CopyFolderTree(FolderScopeController.ProductLayoutsFolder.CombineDirectory("Standard"),
				site.Project.BaseFolderPath.CombineDirectory(FolderScopeController.ProjectLayoutsFolderName, "Logo"));
			site.Project.SettingsLayout.LayoutFolderName = "Logo";
			site.Project.SettingsLayout.Store();
			var layout = site.Project.GetLayout(true);
			layout.Configuration.Items.Add(new LayoutConfigurationItem { UniqueID = "logo", Name = "Logo", EditorTypeName = "Image" });
			layout.StoreConfiguration();
			// Without a logo the layout still gets the item, but the variant stores no value for
			// it.
			if (logo == null) return;
			var variant = site.Project.GetVariant();
			// The picture goes into the variant's assets folder, created if needed, and the value
			// holds its assets path.
			File.WriteAllBytes(variant.AssetsFolderPath.CheckCreate().CombineFile("logo.png").FullName, logo);
			variant.Values["logo"] = "assets/logo.png";
			variant.Store();
		}

		[Fact]
		public void ReApplyBranchReplacesThePagesWithTheExportedBranchsPagesAndLogo()
		{
			// Any bytes serve as the logo; they are compared byte for byte after the branch has
			// been applied.
			var logo = new byte[] { 137, 80, 78, 71, 1, 2, 3 };
			using (var branchSite = new SchedulerProject())
			using (var site = new SchedulerProject())
			{
				// The branch: a project with two pages and a logo, exported as the main window's export button does.
				branchSite.AddPage(branchSite.Project.PageManager.FactorNewPage(), "Menu", "Pasta and pizza");
				useLogoLayout(branchSite, logo);
				// A single-file export, whose path from GetDestinationFilePathIntelligent is what
				// the scheduler gets as -branch.
				var export = new BranchContentExportInformation { WebProject = branchSite.Project, Name = "Restaurant", DestinationFolderPath = branchSite.Folder, ExportAsSingleFile = true };
				BranchContentExportController.Export(export);

				site.AddPage(site.Project.PageManager.FactorNewPage(), "Old", "Old text");
				// The target gets the same layout but no logo, so a logo found afterwards can only
				// come from the branch.
				useLogoLayout(site, null);
				var folder = site.Project.BaseFolderPath.FullName;

				var run = runScheduler(site, $"-command re-apply-branch -branch \"{export.GetDestinationFilePathIntelligent().FullName}\"");

				Assert.Equal(0, run.ExitCode);
				// The project's own pages went, the branch's came with their articles; the clean-up gave them their keywords.
				var keywords = readPages(folder, "Keywords");
				// Old is gone and Home plus Menu remain; the keys are sorted so the dictionary's
				// order does not affect the check.
				Assert.Equal(new[] { "Home", "Menu" }, keywords.Keys.OrderBy(k => k));
				Assert.Equal("pasta, pizza", keywords["Menu"]);
				var project = new WebProject(new WebProjectContext());
				project.Load(new ZlpFileOrDirectoryInfo(folder));
				var variant = project.GetVariant();
				Assert.Equal("assets/logo.png", variant.Values["logo"]);
				Assert.Equal(logo, File.ReadAllBytes(variant.AssetsFolderPath.CombineFile("logo.png").FullName));
				// Applying a branch with a logo also switches the global logo attribute on.
				Assert.Equal("true", project.AttributeManager.GetGlobalAttribute("show_web_logo", string.Empty, true, true));
				WebProjectCloseAndOpenController.FullyCloseWebProject(project);
			}
		}

		[Fact]
		public void ReApplyBranchWithoutAnExistingBranchEndsWithFailure()
		{
			using (var site = new SchedulerProject())
			{
				var folder = site.Project.BaseFolderPath.FullName;
				var missing = Path.Combine(site.Folder, "no such branch.zip");
				WebProjectCloseAndOpenController.FullyCloseWebProject(site.Project);
				Run withoutValue, notThere;
				using (var services = new LibraryServices())
				{
					// Two runs under one library service: one with no -branch value, one naming a
					// file that does not exist.
					withoutValue = runScheduler(services.Url, $"-command re-apply-branch \"{folder}\"", site.Folder);
					notThere = runScheduler(services.Url, $"-command re-apply-branch -branch \"{missing}\" \"{folder}\"", site.Folder);
				}

				Assert.Equal(1, withoutValue.ExitCode);
				Assert.Contains("Branchen-Datei oder -Ordner in Befehlszeile nicht angegeben.", withoutValue.Output);
				Assert.Equal(1, notThere.ExitCode);
				Assert.Contains($"Branchen-Datei oder -Ordner „{missing}“ ist nicht vorhanden.", notThere.Output);
				// Neither failed run changed the pages: only Home remains.
				Assert.Equal(new[] { "Home" }, readPages(folder, "Name").Keys);
			}
		}

		[Fact]
		public void UpgradeIsNeededOnlyForAnOlderOrForcedProject()
		{
			using (var site = new SchedulerProject())
			{
				var folder = site.Project.BaseFolderPath.FullName;
				Assert.False(WebProjectUpgradeController.CheckUpdate(new WebProjectUpgradeCheckInformation { WebProjectBaseFolderPath = folder }).NeedUpgrade);

				// Forcing the stored version down makes the check ask for an upgrade, and the
				// in-process UpgradeDatabase clears that again.
				WebProjectUpgradeController.ForceDbVersion(site.Project, 3);
				Assert.True(WebProjectUpgradeController.CheckUpdate(new WebProjectUpgradeCheckInformation { WebProjectBaseFolderPath = folder }).NeedUpgrade);

				WebProjectUpgradeController.UpgradeDatabase(folder);
				Assert.False(WebProjectUpgradeController.CheckUpdate(new WebProjectUpgradeCheckInformation { WebProjectBaseFolderPath = folder }).NeedUpgrade);
			}
		}
	}
}
