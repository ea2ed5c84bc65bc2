/*
 * Imports a website read from a local folder as a new project, puts a project on a
 * ServerBackendServer in a temp folder and fetches it back, and reads colours from CSS text. The
 * class is both the folder environment and the executor that hands server calls a WebClient. As
 * folder environment it roots user storage at _folder/user, so the site and backend folders sit
 * beside it. Dispose removes everything under _folder.
 */
namespace NorvoFen.Tests.RuntimeBusinessLogic
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;
	using System.Net;
	using NorvoFen.RuntimeBusinessLogic.FolderStorages;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Supplemental;
	using NorvoFen.RuntimeBusinessLogic.ServerBackend.Controllers;
	using NorvoFen.RuntimeBusinessLogic.ServerBackend.RemoteWebApi;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Create;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Import;
	using NorvoFen.SatelliteServers;
	using Xunit;
	using ZetaLongPaths;

	/// <summary>A website imported as a new project; a project synced with its server backend; what the project's numbers and colours say.</summary>
	public sealed class ProjectImportAndSyncTests : IDisposable, IGlobalFolderEnvironment, IServerBackendWebApiCallingExecutor
	{
		private readonly string _folder = Path.Combine(Path.GetTempPath(), "rbl-import-" + Guid.NewGuid().ToString("N"));

		public FolderStorageManager FolderStorageManager => new FolderStorageManager(new ZlpDirectoryInfo(Path.Combine(_folder, "user")));

		/// <summary>
		/// Each call gets a new WebClient, disposed when the delegate returns.
		/// </summary>
		public void DoCallServerBackendWebApi(ServerBackendWebApiCalleeDelegate del)
		{
			using (var client = new WebClient())
			{
				del(client);
			}
		}

		public void Dispose()
		{
			if (Directory.Exists(_folder)) Directory.Delete(_folder, true);
		}

		/// <summary>
		/// Every page carries the same menu of Home and About us and puts its body in the content
		/// div.
		/// </summary>
		private static string page(string title, string body) =>
			"<!DOCTYPE html>\n<html><head><meta charset=\"utf-8\"><meta name=\"generator\" content=\"WordPress 6.4.2\"><title>" + title + " - Bakery</title></head>\n<body>" +
			"<ul id=\"menu-main\"><li><a href=\"index.html\">Home</a></li><li><a href=\"about.html\">About us</a></li></ul>" +
			"<div id=\"content\">" + body + "</div></body></html>";

		private static string post(int id, string heading, string text) =>
			$"<article id=\"post-{id}\" class=\"post-{id} post type-post\"><h2 class=\"entry-title\">{heading}</h2><div class=\"entry-content\"><p>{text}</p></div></article>";

		[Fact]
		public void DownloadedWebsiteBecomesProjectWithItsPagesAndArticles()
		{
			var site = Path.Combine(_folder, "site");
			Directory.CreateDirectory(site);
			File.WriteAllText(Path.Combine(site, "index.html"), page("Home", post(1, "Fresh bread", "Every morning.") + post(2, "Opening hours", "From seven.")));
			// team.html is linked only from About us's post text, never from the menu.
			File.WriteAllText(Path.Combine(site, "about.html"), page("About us", post(3, "Our history", "Since 1920, see <a href=\"team.html\">our team</a>.")));
			File.WriteAllText(Path.Combine(site, "team.html"), page("Team", post(4, "Our team", "Five bakers.")));
			var stages = new List<int>();

			// SourceUrl is a local folder path, and the import module is looked up in the test's
			// own output directory.
			var result = new WebsiteImportController().Import(StoreInformation.All, new WebProjectImportInformation
			{
				SourceUrl = site,
				Context = new WebProjectContext { GlobalFolderEnvironment = this },
				HtmlImportModuleDownloader = () => new ZlpDirectoryInfo(AppDomain.CurrentDomain.BaseDirectory),
				Progress = info => stages.Add(info.Stage)
			});

			Assert.Equal(new[] { 2, 3 }, stages.Distinct().OrderBy(s => s));
			var project = new WebProject(new WebProjectContext());
			project.Load(result.ProjectFileOrFolderPath);
			try
			{
				var pages = project.PageManager.GetAllPagesDeep(PageActiveMode.All, PageDirtyMode.All, StoreInformation.All).ToDictionary(p => p.Name);
				var home = pages["Home"];
				// The levels of the site's menu: About us beside Home; Team, linked only from About us's text, below it.
				Assert.Equal(home.ParentID, pages["About us"].ParentID);
				Assert.Equal(pages["About us"].ID, pages["Team"].ParentID);
				// Where the column view lists them: in a container, paragraph and column of the layout's area "Content".
				var articles = home.GetContainers("Content").Single().Paragraphs.Single().Columns.Single().GetArticles();
				Assert.Equal(new[] { "Fresh bread", "Opening hours" }, articles.Select(a => a.Name));
				Assert.Contains("Every morning.", (string) articles[0].Values["Text"]);
				Assert.Equal(3, new WebProjectStatistics(project).TotalPagesCount);
			}
			finally
			{
				project.Close();
			}
		}

		[Fact]
		public void ProjectPutOnServerIsUnchangedUntilEditedAndComesBackWhenAnotherClientPutIt()
		{
			var backend = Path.Combine(_folder, "backend");
			Directory.CreateDirectory(backend);
			var path = new WebProjectCreationController(new WebProjectCreateContext { Context = new WebProjectContext() })
				.CreateProject(new WebProjectCreateInformation2 { WebName = "Team Site", GlobalFolderEnvironment = this })
				.ProjectFileOrFolderPath;
			var project = new WebProject(new WebProjectContext());
			project.Load(path);
			using (var server = new ServerBackendServer(backend))
			{
				var information = new ServerBackendWebApiCallerInformation
				{
					WwwAddressWithProtocol = server.BaseUri.ToString(), ServerBackendWebApiCallingExecutor = this, GlobalFolderEnvironment = this,
					Project = project, DatabaseCloserAndOpener = new IntelliDatabaseAutoCloseAndOpener(project, false)
				};
				var put = new PutProjectOnServerController(information);
				// Before the first put everything counts as modified; after it, None is true and
				// the project is in server backend mode.
				Assert.False(put.HasAnyModificationsSinceLastSync().None);
				put.Put(true, null, false, null, true, "owner@example.org");
				Assert.True(put.HasAnyModificationsSinceLastSync().None);
				Assert.True(new ServerBackendSettingsController(project, this).IsServerBackendMode);

				var added = project.PageManager.FactorNewPage();
				added.Name = "Added later";
				added.Store();
				Assert.False(put.HasAnyModificationsSinceLastSync().None);

				var update = new UpdateExistingProjectFromServerController(information);
				// No other client has put the project since, so no download is needed.
				Assert.False(update.CheckIsSaveToDownload(false, null).NeedDownload);
				// Another client's name and a current round-trip timestamp make the server copy
				// count as newer.
				File.WriteAllLines(Path.Combine(backend, "project-put.txt"), new[] { "other-client", DateTime.UtcNow.ToString("o") });
				Assert.True(update.CheckIsSaveToDownload(false, null).NeedDownload);

				// The download replaces the local data and leaves the project loaded, without the
				// page added after the put.
				Assert.True(update.DoDownload(false, null).DownloadedAnything);
				Assert.True(project.IsLoaded);
				Assert.DoesNotContain(project.PageManager.GetAllPagesDeep(PageActiveMode.All, PageDirtyMode.All, StoreInformation.All), p => p.Name == "Added later");
			}
			project.Close();
		}

		[Fact]
		public void ColoursAreReadFromHexAndRgbNotationButNotFromCharacterReferences()
		{
			// #f00 expands to ff0000, opaque. Alpha 0.5 gives 0x80 (127.5 rounded up), so rgba(0,
			// 128, 255, 0.5) is 800080ff. &#123; yields nothing.
			var colors = ProjectUsedColors.FindColors("color:#f00; background: rgba(0, 128, 255, 0.5); &#123; border:#00ff00; outline: rgba(1, 2, 3, 1..2)").ToList();

			// An alpha that is no number counts as opaque.
			Assert.Equal(new[] { "ffff0000", "ff00ff00", "800080ff", "ff010203" }, colors.Select(c => c.ToArgb().ToString("x8")));
		}
	}
}
