/*
 * Drives page-tree operations on a project from the base class. It covers new pages filled from a
 * template page and from articles handed down by their parent, cloning and copying back, and
 * lookup by output address. It also covers building a copied start page, symlinked containers
 * copied to and removed from pages, and the paragraph sanity check. addPage stores each page under
 * a parent with a lower-case file name.
 */
namespace NorvoFen.Tests.RuntimeBusinessLogic
{
	using System;
	using System.IO;
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.FolderStorages;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Symlinks;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Create;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Import;
	using NorvoFen.Tests.Scheduler;
	using Xunit;
	using ZetaLongPaths;

	/// <summary>What the page tree (003 Main/LeftPageSection) and the symlink dialogs do on the project database.</summary>
	public sealed class PageTreeTests : PageContentTestBase
	{
		private WebProject createProject()
		{
			return createProject("Tree");
		}

		private static WebPage addPage(WebPage parent, string name)
		{
			var page = WebPageManager.FactorNewPage(parent);
			page.Name = name;
			// Lower-cased, so "About" is output as about; the capitals test sets FileName by hand
			// instead.
			page.FileName = name.ToLowerInvariant();
			page.Store();
			return page;
		}

		[Fact]
		public void NewPageGetsTheTemplatePageContentAndTheArticlesItsParentHandsDown()
		{
			var project = createProject();
			var folder = project.PageManager.GetFirstProjectFolder();
			var template = addPage(folder, "Template");
			addArticle(template, "from template");
			folder.ProjectFolderTemplatePageID = template.ID;
			folder.Store();

			var parent = addPage(folder, "Parent");
			var handedDown = addArticle(parent, "from parent");
			// Only this article is marked for children, so "parent only" must not reach the child.
			handedDown.UseInheritanceToChildren = true;
			handedDown.Store();
			addArticle(parent, "parent only");

			var page = addPage(parent, "Child");
			new WebPageNewTemplateController(project).AddTemplateToPage(StoreInformation.All, page);
			new WebPageNewArticleController(project).AddDefaultArticleToPage(StoreInformation.All, page);

			// Sorted so the check does not depend on which controller added its article first. The
			// inherited copy records the ID of the parent article it came from.
			var texts = project.ArticleManager.GetArticles(page, false).Select(a => (string) a.Values["text"]).OrderBy(t => t).ToArray();
			Assert.Equal(new[] { "from parent", "from template" }, texts);
			Assert.Equal(handedDown.ID, project.ArticleManager.GetArticles(page, false).Single(a => (string) a.Values["text"] == "from parent").InheritedFromArticleID);
		}

		[Fact]
		public void EditedCloneGoesBackOnlyOnCopyAndStoreStampsTheDate()
		{
			var project = createProject();
			var page = addPage(project.PageManager.GetFirstProjectFolder(), "Home");
			var stored = project.PageManager.GetPageByID(page.ID).ModifyDate;
			Assert.True(stored > DateTime.Now.AddMinutes(-5));

			// Edits to the clone stay out of storage: the stored page is still Home until CopyFrom
			// and Store write them back.
			var clone = page.Clone(StoreInformation.All);
			clone.Name = "Start";
			clone.Values["color"] = "red";
			Assert.Equal("Home", project.PageManager.GetPageByID(page.ID).Name);

			page.CopyFrom(clone);
			page.Store();
			var reread = project.PageManager.GetPageByID(page.ID);
			Assert.Equal("Start", reread.Name);
			Assert.Equal("red", reread.Values["color"]);
		}

		[Fact]
		public void PageIsFoundByTheAddressOfItsOutputFile()
		{
			var project = createProject();
			var folder = project.PageManager.GetFirstProjectFolder();
			addPage(folder, "Home");
			var about = addPage(folder, "About");
			about.FolderName = "company";
			about.Store();

			Assert.Equal(about.ID, project.PageManager.GetPageByUrl("company/about.html")?.ID);
			Assert.Null(project.PageManager.GetPageByUrl("about.html"));
		}

		[Fact]
		public void UrlLookupFindsAPageWhoseFileNameHasCapitals()
		{
			var project = createProject();
			var about = WebPageManager.FactorNewPage(project.PageManager.GetFirstProjectFolder());
			about.Name = "About";
			about.FileName = "About";
			about.Store();

			// The lookup runs on a one-thread pool, started before the lookup is filled with the
			// project and its preview and output base addresses.
			var pool = new NorvoFen.RuntimeBase.ThreadPooling.ThreadPoolManager(1);
			pool.Start();
			var lookup = new NorvoFen.Main.Main.LeftPageSection.PageUrlLookupController(pool);
			lookup.InitializeAndRefill(project, "http://127.0.0.1:1/preview/", "http://127.0.0.1:1/out/");

			// The preview address keeps FileName's capital A and still finds the page.
			Assert.Equal(about.ID, lookup.GetPageIDForUrl("http://127.0.0.1:1/preview/About.html"));
		}

		[Fact]
		public void CopiedStartPageIsBuiltIntoAFileOfItsOwn()
		{
			using (var site = new SchedulerProject())
			{
				// The start page as the new-website wizard's template stores it.
				site.Home.FileName = "index";
				site.Home.Store();
				var folder = site.Project.PageManager.GetFirstProjectFolder();

				// As 003's page tree pastes a copied page onto the project folder.
				var copy = site.Project.PageManager.FactorNewPage();
				copy.OrderPosition = site.Project.PageManager.GetMaxChildPosition(folder) + 1;
				copy.CopyAndStoreDeepFrom(site.Home, folder, StoreInformation.All);

				// Two HTML files, one of them index.html, and no name twice: the copy gets a file
				// of its own.
				var files = RenderingBuildTests.build(site).Where(f => f.EndsWith(".html")).ToList();
				Assert.Equal(2, files.Count);
				Assert.Contains("index.html", files);
				Assert.Equal(2, files.Distinct().Count());
			}
		}

		[Fact]
		public void MassCopyPutsSymlinksOnThePagesAndRemovesThemAgain()
		{
			var project = createProject();
			var folder = project.PageManager.GetFirstProjectFolder();
			var home = addPage(folder, "Home");
			var other = addPage(folder, "Other");
			var third = addPage(folder, "Third");
			var container = addArticle(home, "shared").Container;

			var controller = new EntitySymlinkCopyController(project);
			// Copying onto other, third and home adds two symlinks. home already holds the
			// container, so it is listed as not copied.
			var result = controller.MassCopyToPages(StoreInformation.All, container, new[] { other.ID, third.ID, home.ID }, false);
			Assert.Equal(2, result.AddedCount);
			Assert.Equal(new[] { home.ID }, result.NotCopiedInfos.Select(i => i.PageID).ToArray());

			var onOther = project.ContainerManager.GetContainersForPageAndArea(other.ID, "content").Single();
			Assert.True(onOther.IsSymlink);
			Assert.Equal("shared", onOther.GetFirstArticle().Values["text"]);

			// A second run finds the page showing it already.
			Assert.Equal(0, controller.MassCopyToPages(StoreInformation.All, container, new[] { other.ID }, true).AddedCount);

			// Removing from other alone returns 1 and empties other's content area, while third
			// keeps its symlink.
			Assert.Equal(1, controller.MassRemoveFromPages(StoreInformation.All, container.ID, container.SymlinkElementType, new[] { other.ID }));
			Assert.Empty(project.ContainerManager.GetContainersForPageAndArea(other.ID, "content"));
			Assert.Single(project.ContainerManager.GetContainersForPageAndArea(third.ID, "content"));
		}

		[Fact]
		public void SanityCheckMovesAStrayColumnBackIntoItsParagraphsPlace()
		{
			var project = createProject();
			var page = addPage(project.PageManager.GetFirstProjectFolder(), "Home");
			var article = addArticle(page, "one");
			var column = article.ParagraphColumn;
			column.AreaName = "footer";
			column.Store();

			// EnsureHierachy returns true when it repaired something, here moving the footer
			// column back to content. Run again, it finds nothing and returns false.
			Assert.True(ParagraphSanityController.EnsureHierachy(StoreInformation.All, article.Container));
			Assert.Equal("content", project.ParagraphColumnManager.GetParagraphColumnByID(column.ID).AreaName);
			Assert.False(ParagraphSanityController.EnsureHierachy(StoreInformation.All, article.Container));
		}
	}
}
