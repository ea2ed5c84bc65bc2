/*
 * Tests of a project on disk: pages and articles with their container, paragraph and column chain
 * kept across close and open, deep copies of pages, the program's own SQL run on the project
 * database, dynamic settings, load refusals and the lock file. Projects are created under a unique
 * temporary folder through WebProjectCreationController and loaded into a fresh WebProject. Tests
 * end with FullyCloseWebProject, after which IsLoaded is false, and Dispose removes the folder.
 */
namespace NorvoFen.Tests.RuntimeBusinessLogic
{
	using System;
	using System.IO;
	using System.Linq;
	using global::EltaTor.Data.Caching;
	using NorvoFen.RuntimeBusinessLogic.FolderStorages;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
	using NorvoFen.RuntimeBusinessLogic.Upgrading.WebProject;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Create;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.ProjectLocking;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Import;
	using Xunit;
	using ZetaLongPaths;

	/// <summary>A project kept on disk: created, filled, closed, opened again; the program's own SQL on it.</summary>
	public sealed class ProjectStoreTests : IDisposable, IGlobalFolderEnvironment
	{
		/// <summary>
		/// Unique per test instance, so tests never share a project folder.
		/// </summary>
		private readonly string _folder = Path.Combine(Path.GetTempPath(), "rbl-tests-" + Guid.NewGuid().ToString("N"));

		/// <summary>
		/// A new manager on every read, all of them rooted at _folder.
		/// </summary>
		public FolderStorageManager FolderStorageManager => new FolderStorageManager(new ZlpDirectoryInfo(_folder));

		public void Dispose()
		{
			// Recursive delete of everything the test wrote, skipped when the folder was never
			// created.
			if (Directory.Exists(_folder)) Directory.Delete(_folder, true);
		}

		/// <summary>
		/// Passing this as GlobalFolderEnvironment places the project under _folder. Only the
		/// project's path is returned.
		/// </summary>
		private ZlpFileOrDirectoryInfo createProject(string webName)
		{
			var result = new WebProjectCreationController(new WebProjectCreateContext { Context = new WebProjectContext() })
				.CreateProject(new WebProjectCreateInformation2 { WebName = webName, GlobalFolderEnvironment = this });
			return result.ProjectFileOrFolderPath;
		}

		private static WebProject open(ZlpFileOrDirectoryInfo path)
		{
			// A fresh context for each load, so nothing cached by an earlier instance is reused.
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
			// Max child position plus one puts Home last in the project folder.
			home.OrderPosition = project.PageManager.GetMaxChildPosition(project.PageManager.GetFirstProjectFolder()) + 1;
			home.Store();
			var sub = WebPageManager.FactorNewPage(home);
			sub.Name = "About";
			// Hidden, so the VisibleOnly query after the reopen finds no child of Home.
			sub.IsVisible = false;
			sub.Store();

			// As 003's ArticleAddDiscreteBaseController puts a new article into an empty area.
			var container = new WebContainer(project) { AreaName = "content", Page = home };
			// Container, paragraph and column are each stored before the item that refers to them.
			// They all share the page and the area, and the assertion on the chain after the
			// reopen walks the same links back.
			container.Store();
			var paragraph = new WebParagraph(project) { AreaName = "content", Page = home, Container = container };
			paragraph.Store();
			var column = new WebParagraphColumn(project) { AreaName = "content", Page = home, Container = container, Paragraph = paragraph };
			column.Store();
			var article = new WebArticle(home) { Name = "Welcome", AreaName = "content", Container = container, Paragraph = paragraph, ParagraphColumn = column };
			// The area is still empty, so this yields the position 1 that is asserted after the
			// reopen.
			article.OrderPosition = project.ArticleManager.GetHighestArticlePosition(home, "content") + 1;
			article.Values["text"] = "Hello <b>world</b>";
			article.Store();
			WebProjectCloseAndOpenController.FullyCloseWebProject(project);
			Assert.False(project.IsLoaded);

			// The path is normalized before loading, as when the project is opened again from its
			// stored path.
			var reopened = open(new ZlpFileOrDirectoryInfo(WebProjectHelper.NormalizeWebProjectPath(path.FullName)));
			Assert.Equal("My Site", reopened.SettingsGeneral.Title);
			var folder = reopened.PageManager.GetFirstProjectFolder();
			var pages = reopened.PageManager.GetPageChildPages(folder, PageActiveMode.All, PageVisibleMode.All);
			Assert.Equal(new[] { "Home" }, pages.Select(p => p.Name));
			// TreePath joins the site title and the page names with " / ".
			Assert.Equal("My Site / Home / About", reopened.PageManager.GetPageChildPages(pages[0]).Single().TreePath);
			Assert.Empty(reopened.PageManager.GetPageChildPages(pages[0], PageActiveMode.All, PageVisibleMode.VisibleOnly));

			// As 003's page tree (LeftPageSection/CorePageTreeControl) fills its root.
			var treeFolder = reopened.PageManager.GetAllVisualPageInfoProjectFolders().Single();
			var treePage = reopened.PageManager.GetVisualPageInfosByParentID(treeFolder.ID).Single();
			// A page directly below the project folder has its ParentID equal to its
			// ProjectFolderID. HasChildPages is true because of About.
			Assert.True(treePage.HasChildPages && treePage.ParentID == treePage.ProjectFolderID);

			var read = reopened.ArticleManager.GetArticles(pages[0], true).Single();
			Assert.Equal("Welcome", read.Name);
			Assert.Equal(1, read.OrderPosition);
			Assert.Equal("Hello <b>world</b>", read.Values["text"]);
			Assert.Equal("Home", read.Page.Name);
			// The article read by page is the same one reached through the container, paragraph
			// and column chain.
			Assert.Equal(read.ID, pages[0].GetContainers("content").Single().Paragraphs.Single().Columns.Single().GetArticles().Single().ID);
			WebProjectCloseAndOpenController.FullyCloseWebProject(reopened);
		}

		[Fact]
		public void PastedPageCopiesItsContentAndChildPages()
		{
			var project = open(createProject("Copy"));
			var folder = project.PageManager.GetFirstProjectFolder();
			var original = project.PageManager.FactorNewPage();
			original.Name = "Products";
			original.Store();
			var child = WebPageManager.FactorNewPage(original);
			child.Name = "Shoes";
			child.Store();
			// Here the column has no container or paragraph, and the article refers only to the
			// column.
			var column = new WebParagraphColumn(project) { AreaName = "content", Page = original };
			column.Store();
			var article = new WebArticle(original) { Name = "Intro", AreaName = "content", ParagraphColumn = column };
			article.Values["text"] = "All we sell";
			article.Store();

			// As 003's PastePageController pastes a copied page into the project folder.
			var copy = project.PageManager.FactorNewPage();
			copy.OrderPosition = project.PageManager.GetMaxChildPosition(folder) + 1;
			// The copy is placed after the folder's last child and keeps the original's name, so
			// the folder then lists "Products" twice.
			copy.CopyAndStoreDeepFrom(original, folder, StoreInformation.All);

			var pages = project.PageManager.GetPageChildPages(folder);
			Assert.Equal(new[] { "Products", "Products" }, pages.Select(p => p.Name));
			Assert.Equal("Shoes", project.PageManager.GetPageChildPages(pages[1]).Single().Name);
			var copiedArticle = project.ArticleManager.GetArticles(pages[1], false).Single();
			// The copied article and its column get new IDs, and the copied column lists the
			// copied article.
			Assert.NotEqual(article.ID, copiedArticle.ID);
			Assert.Equal("All we sell", copiedArticle.Values["text"]);
			Assert.Equal(copiedArticle.ID, copiedArticle.ParagraphColumn.GetArticles().Single().ID);
			Assert.NotEqual(column.ID, copiedArticle.ParagraphColumnID);
			WebProjectCloseAndOpenController.FullyCloseWebProject(project);
		}

		[Fact]
		public void PageCopiedIntoItsOwnChildPageIsCopiedOnce()
		{
			var project = open(createProject("CopyIntoChild"));
			var original = project.PageManager.FactorNewPage();
			original.Name = "Firma";
			original.Store();
			var child = WebPageManager.FactorNewPage(original);
			child.Name = "Team";
			child.Store();

			// As 003's page tree pastes a copied page onto the selected page, here onto its own child (on a worker, as there).
			var copy = project.PageManager.FactorNewPage();
			// Runs on a worker with a 30-second limit. The paste target lies inside the subtree
			// being copied, so a copy that did not end would fail this test instead of stopping
			// the run.
			var pasting = System.Threading.Tasks.Task.Run(() => copy.CopyAndStoreDeepFrom(original, child, StoreInformation.All));
			Assert.True(pasting.Wait(TimeSpan.FromSeconds(30)), "the copy does not end");

			// Copied once: the copy sits below Team, holds a copy of Team, and that copy has no
			// children, so the copy does not contain itself.
			Assert.Equal("Firma", project.PageManager.GetPageChildPages(child).Single().Name);
			Assert.Equal("Team", project.PageManager.GetPageChildPages(copy).Single().Name);
			Assert.Empty(project.PageManager.GetPageChildPages(project.PageManager.GetPageChildPages(copy).Single()));
			WebProjectCloseAndOpenController.FullyCloseWebProject(project);
		}

		[Fact]
		public void ProgramsOwnSqlRunsOnTheProjectDatabase()
		{
			var project = open(createProject("Sql"));
			var page = project.PageManager.FactorNewPage();
			page.Name = "Contact";
			page.Store();
			var article = new WebArticle(page) { Name = "Map" };
			// The object string is kept in the article's field values, which the SQL below
			// searches with LIKE.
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
			// The DataCacheInformation lists the tables the statement reads. Row 0 pairs the
			// page's name with its article's name through the LEFT OUTER JOIN.
			var table = project.DataQuerier.ExecuteTable(sql, new DataCacheInformation(new[] { "Page", "PageItem" }));
			Assert.Equal("Contact|Map", string.Join("|", table.Rows[0]["Name1"], table.Rows[0]["Name2"]));

			// As 003's BuildPageDirtyInMemoryManager marks pages.
			project.DataQuerier.ExecuteNonQuery(
				$@"UPDATE [Page] 
                            SET [BuildState]={1}, [PreviewBuildState]={1} 
                            WHERE [ID] IN ({page.ID})",
				new DataCacheInformation(new[] { "Page" }));
			// The test expects the 1 written by the UPDATE to be read back as BuildRequired.
			Assert.Equal(PageBuildState.BuildRequired, project.PageManager.GetPageByID(page.ID).PreviewBuildState);
			// A page marked this way is the only ID returned for the active, dirty pages.
			Assert.Equal(new[] { page.ID }, project.PageManager.GetAllPageIDsDeep(PageActiveMode.Active, PageDirtyMode.Dirty, StoreInformation.All));
			WebProjectCloseAndOpenController.FullyCloseWebProject(project);
		}

		[Fact]
		public void DynamicSettingsAreWrittenWhenPersisted()
		{
			var path = createProject("Settings");
			var project = open(path);
			// PersistValue writes the value at once, while the indexer assignment below stays in
			// memory only.
			project.SettingsDynamic.PersistValue("printing.title", "Catalog");
			project.SettingsDynamic["LastShown"] = new DateTime(2026, 12, 18, 10, 0, 0);
			// Reload drops the unwritten indexer value, so reading it returns null.
			project.SettingsDynamic.Reload();
			Assert.Null(project.SettingsDynamic["LastShown"]);

			project.SettingsDynamic["LastShown"] = new DateTime(2026, 12, 18, 10, 0, 0);
			// This time the indexer value survives Close and Load. The DateTime comes back as a
			// string in the round-trip ISO 8601 form, not as a DateTime.
			project.Close();
			project.Load(path);
			Assert.Equal("Catalog", project.SettingsDynamic.RetrieveValue("printing.title"));
			Assert.Equal("2026-12-18T10:00:00.0000000", project.SettingsDynamic["LastShown"]);
			WebProjectCloseAndOpenController.FullyCloseWebProject(project);
		}

		[Fact]
		public void OpeningFailsForAFolderWithoutProjectAndWhenForbidden()
		{
			var path = createProject("Locked");
			var project = new WebProject(new WebProjectContext());
			// _folder holds no project file, so Load throws WebProjectException.
			Assert.Throws<WebProjectException>(() => project.Load(new ZlpFileOrDirectoryInfo(_folder)));

			// A CheckOpen handler that sets Success to false makes Load throw
			// ProjectLoadForbiddenException and leaves the project unloaded.
			project.Events.CheckOpen.Add((s, e) => e.Success = false);
			Assert.Throws<ProjectLoadForbiddenException>(() => project.Load(path));
			Assert.False(project.IsLoaded);

			// After this handler is added with the argument true, the same Load succeeds.
			project.Events.CheckOpen.Add((s, e) => e.Success = true, true);
			project.Load(path);
			Assert.True(project.IsLoaded);
			WebProjectCloseAndOpenController.FullyCloseWebProject(project);
		}

		[Fact]
		public void LockFileOfAnotherProgramLocksTheProject()
		{
			var path = createProject("Shared");
			var project = open(path);
			// Lock mode is switched on, so the lock checks below apply to this project.
			project.ProjectLockManager.IsLockMode = true;
			var lockFile = Path.Combine(path.FullName, ProjectLockManager.LockFileName);

			// A program on another machine holds the lock.
			File.WriteAllLines(lockFile, new[] { "OTHER-PC", "4711", "anna", "2026-01-01" });
			// A second manager, built with no project and only the folder, reads the same lock
			// file. A first line naming another machine counts as another program's lock, so
			// CheckWriteLock throws.
			Assert.True(new ProjectLockManager(null, path.Directory).IsLockedByOther());
			Assert.Throws<ProjectLockException>(() => project.ProjectLockManager.CheckWriteLock());

			// A lock left over by a program of this machine that has ended does not count.
			File.WriteAllLines(lockFile, new[] { Environment.MachineName, "2147483000", "anna", "2026-01-01" });
			// With this machine's name in the first line, the same layout is not counted as
			// another program's lock. CheckWriteLock then passes, and ReleaseOwnLock deletes the
			// file.
			Assert.False(new ProjectLockManager(null, path.Directory).IsLockedByOther());
			project.ProjectLockManager.CheckWriteLock();
			project.ProjectLockManager.ReleaseOwnLock();
			Assert.False(File.Exists(lockFile));
			WebProjectCloseAndOpenController.FullyCloseWebProject(project);
		}
	}
}
