namespace NorvoFen.Tests.RuntimeBusinessLogic
{
	using System;
	using System.IO;
	using System.Linq;
	using global::EltaTor.Data.Caching;
	using NorvoFen.RuntimeBusinessLogic.FolderStorages;
	using NorvoFen.RuntimeBusinessLogic.Upgrading.WebProject;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Create;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Import;
	using Xunit;
	using ZetaLongPaths;

	/// <summary>A project kept on disk: created, filled, closed, opened again; the program's own SQL on it.</summary>
	public sealed class ProjectStoreTests : IDisposable, IGlobalFolderEnvironment
	{
		private readonly string _folder = Path.Combine(Path.GetTempPath(), "rbl-tests-" + Guid.NewGuid().ToString("N"));

		public FolderStorageManager FolderStorageManager => new FolderStorageManager(new ZlpDirectoryInfo(_folder));

		public void Dispose()
		{
			if (Directory.Exists(_folder)) Directory.Delete(_folder, true);
		}

		private ZlpFileOrDirectoryInfo createProject(string webName)
		{
			var result = new WebProjectCreationController(new WebProjectCreateContext { Context = new WebProjectContext() })
				.CreateProject(new WebProjectCreateInformation2 { WebName = webName, GlobalFolderEnvironment = this });
			return result.ProjectFileOrFolderPath;
		}

		private static WebProject open(ZlpFileOrDirectoryInfo path)
		{
			var project = new WebProject(new WebProjectContext());
			project.Load(path);
			return project;
		}

		[Fact]
		public void CreatedProjectKeepsPagesAndArticlesAcrossCloseAndOpen()
		{
			var path = createProject("My Site");

			var project = open(path);
			var home = project.PageManager.FactorNewPage();
			home.Name = "Home";
			home.OrderPosition = project.PageManager.GetMaxChildPosition(project.PageManager.GetFirstProjectFolder()) + 1;
			home.Store();
			var sub = WebPageManager.FactorNewPage(home);
			sub.Name = "About";
			sub.IsVisible = false;
			sub.Store();

			var article = new WebArticle(home) { Name = "Welcome", AreaName = "content" };
			article.OrderPosition = project.ArticleManager.GetHighestArticlePosition(home, "content") + 1;
			article.Values["text"] = "Hello <b>world</b>";
			article.Store();
			WebProjectCloseAndOpenController.FullyCloseWebProject(project);
			Assert.False(project.IsLoaded);

			var reopened = open(new ZlpFileOrDirectoryInfo(WebProjectHelper.NormalizeWebProjectPath(path.FullName)));
			Assert.Equal("My Site", reopened.SettingsGeneral.Title);
			var folder = reopened.PageManager.GetFirstProjectFolder();
			var pages = reopened.PageManager.GetPageChildPages(folder, PageActiveMode.All, PageVisibleMode.All);
			Assert.Equal(new[] { "Home" }, pages.Select(p => p.Name));
			Assert.Equal("About", reopened.PageManager.GetPageChildPages(pages[0]).Single().Name);
			Assert.Empty(reopened.PageManager.GetPageChildPages(pages[0], PageActiveMode.All, PageVisibleMode.VisibleOnly));

			var read = reopened.ArticleManager.GetArticles(pages[0], true).Single();
			Assert.Equal("Welcome", read.Name);
			Assert.Equal(1, read.OrderPosition);
			Assert.Equal("Hello <b>world</b>", read.Values["text"]);
			Assert.Equal("Home", read.Page.Name);
			WebProjectCloseAndOpenController.FullyCloseWebProject(reopened);
		}

		[Fact]
		public void ProgramsOwnSqlRunsOnTheProjectDatabase()
		{
			var project = open(createProject("Sql"));
			var page = project.PageManager.FactorNewPage();
			page.Name = "Contact";
			page.Store();
			var article = new WebArticle(page) { Name = "Map" };
			article.Values["image"] = "img-4711";
			article.Store();

			// As 003's DeleteUsedElementForm asks which articles use an object.
			var sql = @"SELECT TOP 50
                        [Page].[Name] AS Name1,
                        [PageItem].[Name] AS Name2,
                        [Page].[ID] as ID1,
                        [PageItem].[ID] as ID2
                    FROM [Page]
                        LEFT OUTER JOIN [PageItem]
                        ON [Page].[ID] = [PageItem].[PageID]
                    WHERE " + "[PageItem].[FieldValues] LIKE '%" + "img-4711" + "%' ";
			var table = project.DataQuerier.ExecuteTable(sql, new DataCacheInformation(new[] { "Page", "PageItem" }));
			Assert.Equal("Contact|Map", string.Join("|", table.Rows[0]["Name1"], table.Rows[0]["Name2"]));

			// As 003's BuildPageDirtyInMemoryManager marks pages.
			project.DataQuerier.ExecuteNonQuery(
				$@"UPDATE [Page] 
                            SET [BuildState]={1}, [PreviewBuildState]={1} 
                            WHERE [ID] IN ({page.ID})",
				new DataCacheInformation(new[] { "Page" }));
			Assert.Equal(PageBuildState.BuildRequired, project.PageManager.GetPageByID(page.ID).PreviewBuildState);
			WebProjectCloseAndOpenController.FullyCloseWebProject(project);
		}

		[Fact]
		public void OpeningFailsForAFolderWithoutProjectAndWhenForbidden()
		{
			var path = createProject("Locked");
			var project = new WebProject(new WebProjectContext());
			Assert.Throws<WebProjectException>(() => project.Load(new ZlpFileOrDirectoryInfo(_folder)));

			project.Events.CheckOpen.Add((s, e) => e.Success = false);
			Assert.Throws<ProjectLoadForbiddenException>(() => project.Load(path));
			Assert.False(project.IsLoaded);

			project.Events.CheckOpen.Add((s, e) => e.Success = true, true);
			project.Load(path);
			Assert.True(project.IsLoaded);
			WebProjectCloseAndOpenController.FullyCloseWebProject(project);
		}
	}
}
