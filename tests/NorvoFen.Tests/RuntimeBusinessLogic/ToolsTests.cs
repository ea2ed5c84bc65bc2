/*
 * Checks what the tools read from disk without an open project: a project's stored title, the
 * cleanup that rewrites nbsp entities in every article, and whether an article group saved to a
 * folder has all its image files. The class is its own global folder environment. Each project it
 * creates therefore lands under one temporary folder, and Dispose deletes that folder with all its
 * content.
 */
namespace NorvoFen.Tests.RuntimeBusinessLogic
{
	using System;
	using System.IO;
	using NorvoFen.RuntimeBusinessLogic.FolderStorages;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Grouping;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Create;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Import;
	using Xunit;
	using ZetaLongPaths;

	/// <summary>What the tools (options, portable packaging, article group download) read from disk without opening a project.</summary>
	public sealed class ToolsTests : IDisposable, IGlobalFolderEnvironment
	{
		/// <summary>
		/// A new GUID per instance keeps folders apart; xUnit makes one instance per test, so every
		/// test starts with a folder of its own.
		/// </summary>
		private readonly string _folder = Path.Combine(Path.GetTempPath(), "rbl-tools-" + Guid.NewGuid().ToString("N"));

		public FolderStorageManager FolderStorageManager => new FolderStorageManager(new ZlpDirectoryInfo(_folder));

		public void Dispose()
		{
			if (Directory.Exists(_folder)) Directory.Delete(_folder, true);
		}

		[Fact]
		public void ProjectOnDiskIsListedUnderItsTitle()
		{
			var path = new WebProjectCreationController(new WebProjectCreateContext { Context = new WebProjectContext() })
				.CreateProject(new WebProjectCreateInformation2 { WebName = "My Site", GlobalFolderEnvironment = this })
				.ProjectFileOrFolderPath;
			var project = new WebProject(new WebProjectContext());
			project.Load(path);
			// The title is changed and stored after creation, so the lookup below has to return
			// the stored title rather than the web name given at creation.
			project.SettingsGeneral.Title = "Renamed Site";
			project.SettingsGeneral.Store();
			project.Close();
			var helper = new WebProjectHelper();

			Assert.Equal("Renamed Site", helper.IntelliGetWebProjectName(path));
			// The temp root holds no project, so the lookup gives null instead of a name.
			Assert.Null(helper.IntelliGetWebProjectName(new ZlpFileOrDirectoryInfo(Path.GetTempPath())));
		}

		[Fact]
		public void NbspCleanupLeavesPlainSpacesInArticles()
		{
			var path = new WebProjectCreationController(new WebProjectCreateContext { Context = new WebProjectContext() })
				.CreateProject(new WebProjectCreateInformation2 { WebName = "Site", GlobalFolderEnvironment = this })
				.ProjectFileOrFolderPath;
			var project = new WebProject(new WebProjectContext());
			project.Load(path);
			var home = project.PageManager.FactorNewPage();
			home.Name = "Home";
			home.Store();
			// Container, paragraph and column are each stored before the next one points at them,
			// building the chain the article is placed under.
			var container = new WebContainer(project) { AreaName = "content", Page = home };
			container.Store();
			var paragraph = new WebParagraph(project) { AreaName = "content", Page = home, Container = container };
			paragraph.Store();
			var column = new WebParagraphColumn(project) { AreaName = "content", Page = home, Container = container, Paragraph = paragraph };
			column.Store();
			var article = new WebArticle(home) { Name = "A", AreaName = "content", Container = container, Paragraph = paragraph, ParagraphColumn = column };
			// The entity is given in both lower and upper case; the expected text shows both are
			// replaced.
			article.Values["text"] = "one&nbsp;two&NBSP;three";
			article.Store();

			new HtmlCleanupController(project).ReplaceNbspInAllArticles();

			Assert.Equal("one two three", project.ArticleManager.GetArticleByID(article.ID).Values["text"]);
			project.Close();
		}

		[Fact]
		public void ArticleGroupMissingAnImageIsIncomplete()
		{
			var groupFolder = Path.Combine(_folder, "Group");
			new ArticleGroup { Name = "g", ImageFiles = { ["obj1"] = "obj1.png" } }.SaveToFolder(groupFolder);
			var group = ArticleGroup.LoadFromFolder(groupFolder);
			Assert.True(IncompleteArticleGroupHelper.IsArticleGroupIncomplete(group));

			Directory.CreateDirectory(Path.Combine(groupFolder, "Images"));
			File.WriteAllBytes(Path.Combine(groupFolder, "Images", "obj1.png"), new byte[] { 1 });
			// The same loaded group object becomes complete once the file exists, so the check
			// reads the disk on each call rather than state captured when loading.
			Assert.False(IncompleteArticleGroupHelper.IsArticleGroupIncomplete(group));
		}
	}
}
