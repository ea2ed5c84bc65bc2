/*
 * Checks that deleted articles, containers and pages go into a project's recycler and come back
 * from it. The test class serves as its own IGlobalFolderEnvironment, pointing folder storage at a
 * temp folder. xUnit makes a new instance per test, so each test gets a freshly created project
 * with a Home page and a chain of container, paragraph and column under it. Each test first tells
 * RecyclerItemDeletionNotifier about the element and then deletes it. RecyclerController lists the
 * entries, and RecyclerItemDeserializationController imports them back under a chosen parent.
 * Dispose closes the project and deletes the temp folder.
 */
namespace NorvoFen.Tests.Recycler
{
	using System;
	using System.IO;
	using System.Linq;
	using Newtonsoft.Json.Linq;
	using NorvoFen.RuntimeBusinessLogic.FolderStorages;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using NorvoFen.RuntimeBusinessLogic.Upgrading.WebProject;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Create;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Import;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Recycler.Controllers;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Recycler.Controllers.Deserializing;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Recycler.Controllers.Serializing;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Recycler.Models;
	using Xunit;
	using ZetaLongPaths;

	/// <summary>Deleted elements go into the project's recycler folder and come back from it.</summary>
	public sealed class RecyclerTests : IDisposable, IGlobalFolderEnvironment
	{
		/// <summary>
		/// As a field initializer this is set before the constructor hands this object to the
		/// project creation as its folder environment.
		/// </summary>
		private readonly string _folder = Path.Combine(Path.GetTempPath(), "recycler-tests-" + Guid.NewGuid().ToString("N"));
		private readonly WebProject _project;
		private readonly WebPage _home;
		private readonly WebContainer _container;
		private readonly WebParagraph _paragraph;
		private readonly WebParagraphColumn _column;

		public RecyclerTests()
		{
			// CreateProject returns only the project path, and a separate WebProject instance then
			// loads the project from it.
			var path = new WebProjectCreationController(new WebProjectCreateContext { Context = new WebProjectContext() })
				.CreateProject(new WebProjectCreateInformation2 { WebName = "Site", GlobalFolderEnvironment = this }).ProjectFileOrFolderPath;
			_project = new WebProject(new WebProjectContext());
			_project.Load(path);
			_home = _project.PageManager.FactorNewPage();
			_home.Name = "Home";
			_home.Store();
			// Each element refers to the ones stored before it, so page, container, paragraph and
			// column are built and stored in that order.
			_container = new WebContainer(_project) { AreaName = "content", Page = _home };
			_container.Store();
			_paragraph = new WebParagraph(_project) { AreaName = "content", Page = _home, Container = _container };
			_paragraph.Store();
			_column = new WebParagraphColumn(_project) { AreaName = "content", Page = _home, Container = _container, Paragraph = _paragraph };
			_column.Store();
		}

		/// <summary>
		/// Each access returns a new manager, all over the same temp folder.
		/// </summary>
		public FolderStorageManager FolderStorageManager => new FolderStorageManager(new ZlpDirectoryInfo(_folder));

		public void Dispose()
		{
			// The project is fully closed first, then the temp folder is removed recursively if it
			// exists.
			WebProjectCloseAndOpenController.FullyCloseWebProject(_project);
			if (Directory.Exists(_folder)) Directory.Delete(_folder, true);
		}

		private WebArticle addArticle(string name)
		{
			// The article points at every level of the chain, so a restore can be checked against
			// its original column.
			var article = new WebArticle(_home) { Name = name, AreaName = "content", Container = _container, Paragraph = _paragraph, ParagraphColumn = _column };
			article.Values["text"] = "Hello";
			article.Store();
			return article;
		}

		[Fact]
		public void DeletedArticleIsListedAndRestoredIntoItsColumn()
		{
			var article = addArticle("Welcome");
			var id = article.ID;
			// The recycler is notified while the article still exists, then the article is
			// deleted; forceNoJournalize is set as in every test here.
			new RecyclerItemDeletionNotifier(_project).NotifyAboutToDelete(article, forceNoJournalize: true);
			article.Delete();
			Assert.Null(_project.ArticleManager.GetArticleByID(id));

			// Single also asserts that the deletion produced exactly one recycler entry.
			var item = new RecyclerController(_project).GetDeletedItems(false).Single();
			Assert.Equal(DeletedItemType.Article, item.Type);
			Assert.Equal("Welcome", item.UserReadableName);

			// The parents come from the IDs and area name stored in the entry, so the article goes
			// back to where it was deleted from.
			var restored = new RecyclerItemDeserializationController(_project).ImportArticle(item,
				_project.PageManager.GetPageByID(item.ParentPageID), item.ParentAreaName,
				_project.ParagraphManager.GetParagraphByID(item.ParentParagraphID),
				_project.ParagraphColumnManager.GetParagraphColumnByID(item.ParentColumnID));
			// The entry is removed explicitly after the import, and the last assertion checks that
			// the recycler is then empty.
			new RecyclerController(_project).DeleteDeletedItem(item);

			var back = _project.ArticleManager.GetArticleByID(restored.ID);
			Assert.Equal("Welcome", back.Name);
			Assert.Equal("Hello", back.Values["text"]);
			// The restored article sits in the original column again, not in a new one.
			Assert.Equal(_column.ID, back.ParagraphColumnID);
			Assert.Empty(new RecyclerController(_project).GetDeletedItems(true));
		}

		[Fact]
		public void RestoredContainerTakesItsArticlesAlong()
		{
			addArticle("Inside");
			new RecyclerItemDeletionNotifier(_project).NotifyAboutToDelete(_container, true);
			_container.Delete();

			var item = new RecyclerController(_project).GetDeletedItems(false).Single();
			var container = new RecyclerItemDeserializationController(_project).ImportContainer(item, _home, "content");

			var article = container.GetArticles().Single();
			Assert.Equal("Inside", article.Name);
			// The restored container brings a new column rather than the original one, and that
			// column belongs to the restored container.
			Assert.NotEqual(_column.ID, article.ParagraphColumnID);
			Assert.Equal(container.ID, _project.ParagraphColumnManager.GetParagraphColumnByID(article.ParagraphColumnID).ContainerID);
		}

		[Fact]
		public void RestoredPageTakesItsSubPagesAndContentAlong()
		{
			addArticle("OnHome");
			var sub = WebPageManager.FactorNewPage(_home);
			sub.Name = "Sub";
			sub.Store();
			// The parent is taken before Home is deleted, since it is the place the page is
			// restored under.
			var parent = _home.ParentPage;
			new RecyclerItemDeletionNotifier(_project).NotifyAboutToDelete(_home, true);
			_home.Delete();

			// Deleting Home with a sub-page and content yields a single entry, which brings back
			// both below.
			var item = new RecyclerController(_project).GetDeletedItems(false).Single();
			var page = new RecyclerItemDeserializationController(_project).ImportPage(item, parent);

			Assert.Equal("Home", page.Name);
			Assert.Equal("Sub", _project.PageManager.GetPageChildPages(page, PageActiveMode.All, PageVisibleMode.All).Single().Name);
			Assert.Equal("OnHome", _project.ArticleManager.GetArticles(page, false).Single().Name);
		}

		[Fact]
		public void PagePastedUnderAnotherPageGoesAfterItsChildren()
		{
			// Home gets two children at positions 1 and 2, while the page to be moved has position
			// 1 under another page.
			foreach (var (name, position) in new[] { ("First", 1), ("Second", 2) })
			{
				var child = WebPageManager.FactorNewPage(_home);
				child.Name = name;
				child.OrderPosition = position;
				child.Store();
			}

			var other = _project.PageManager.FactorNewPage();
			other.Store();
			var moved = WebPageManager.FactorNewPage(other);
			moved.Name = "Moved";
			moved.OrderPosition = 1;
			moved.Store();
			new RecyclerItemDeletionNotifier(_project).NotifyAboutToDelete(moved, true);
			moved.Delete();

			// After the import under Home, the moved page comes last although its old position was
			// 1, so it does not keep that position.
			new RecyclerItemDeserializationController(_project).ImportPage(new RecyclerController(_project).GetDeletedItems(false).Single(), _home);

			Assert.Equal(new[] { "First", "Second", "Moved" },
				_project.PageManager.GetPageChildPages(_home, PageActiveMode.All, PageVisibleMode.All).Select(p => p.Name));
		}

		[Fact]
		public void CleanupRemovesOnlyOldEntries()
		{
			var notifier = new RecyclerItemDeletionNotifier(_project);
			// The articles are only recorded in the recycler and never deleted, because this test
			// concerns only the recycler entries.
			notifier.NotifyAboutToDelete(addArticle("Old"), forceNoJournalize: true);
			notifier.NotifyAboutToDelete(addArticle("New"), forceNoJournalize: true);
			var old = new RecyclerController(_project).GetDeletedItems(true).Single(i => i.UserReadableName == "Old");
			// Each entry keeps its data in an item.json inside the folder it was loaded from.
			var file = Path.Combine(old.LoadedFromFolder.FullName, "item.json");
			var json = JObject.Parse(File.ReadAllText(file));
			// Setting CreatedAt 31 days back ages only the "Old" entry; "New" keeps its creation
			// time, so the cleanup age lies somewhere between those.
			json["CreatedAt"] = DateTime.Now.AddDays(-31);
			File.WriteAllText(file, json.ToString());

			new RecyclerAutoCleanupController(_project).CleanupOldEntries();

			// Only the fresh entry survives the cleanup.
			Assert.Equal("New", new RecyclerController(_project).GetDeletedItems(true).Single().UserReadableName);
		}
	}
}
