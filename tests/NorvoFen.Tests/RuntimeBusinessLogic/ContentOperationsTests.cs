namespace NorvoFen.Tests.RuntimeBusinessLogic
{
	using System;
	using System.IO;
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
	using Xunit;
	using ZetaLongPaths;

	/// <summary>What the main window's paste and delete operations (003 Main/ContentOperations) do on the project database.</summary>
	public sealed class ContentOperationsTests : IDisposable, IGlobalFolderEnvironment
	{
		private readonly string _folder = Path.Combine(Path.GetTempPath(), "rbl-tests-" + Guid.NewGuid().ToString("N"));

		public FolderStorageManager FolderStorageManager => new FolderStorageManager(new ZlpDirectoryInfo(_folder));

		public void Dispose()
		{
			if (Directory.Exists(_folder)) Directory.Delete(_folder, true);
		}

		private WebProject createProject(out WebPage page)
		{
			var result = new WebProjectCreationController(new WebProjectCreateContext { Context = new WebProjectContext() })
				.CreateProject(new WebProjectCreateInformation2 { WebName = "Content", GlobalFolderEnvironment = this });
			var project = new WebProject(new WebProjectContext());
			project.Load(result.ProjectFileOrFolderPath);
			page = project.PageManager.FactorNewPage();
			page.Name = "Home";
			page.Store();
			return project;
		}

		private static WebArticle addArticle(WebPage page, string text)
		{
			var project = page.WebProject;
			var container = new WebContainer(project) { AreaName = "content", Page = page };
			container.Store();
			var paragraph = new WebParagraph(project) { AreaName = "content", Page = page, Container = container };
			paragraph.Store();
			var column = new WebParagraphColumn(project) { AreaName = "content", Page = page, Paragraph = paragraph };
			column.Store();
			var article = new WebArticle(page) { Name = "A", AreaName = "content", Container = container, Paragraph = paragraph, ParagraphColumn = column };
			article.Values["text"] = text;
			article.Store();
			return article;
		}

		[Fact]
		public void ContainerPastedAsSymlinkFollowsItsOriginalAndGoesWithIt()
		{
			var project = createProject(out var page);
			var article = addArticle(page, "one");
			var original = article.Container;

			var symlink = ContainerCloneController.CopyContainerToPage(original, page, StoreInformation.All, true);
			Assert.True(symlink.IsSymlink);
			Assert.Equal(original.ID, symlink.TargetContainerID);
			Assert.True(original.IsTarget);
			Assert.Equal("one", symlink.GetFirstArticle().Values["text"]);

			article.Values["text"] = "two";
			article.Store();
			new EntitySymlinkUpToDateEnsurer(project).EnsurePossibleSymlinksUpToDate(StoreInformation.All, article);
			Assert.Equal("two", project.ContainerManager.GetContainerByID(symlink.ID).GetFirstArticle().Values["text"]);

			original.Delete();
			Assert.Null(project.ContainerManager.GetContainerByID(symlink.ID));
		}

		[Fact]
		public void DeletingTheLastArticleTakesItsEmptyContainerAlong()
		{
			var project = createProject(out var page);
			var article = addArticle(page, "one");
			var second = addArticle(page, "two");
			var column = article.ParagraphColumn;
			var containerID = article.ContainerID;

			Assert.Equal(ArticleDeletionEffect.DeleteContainer, ArticleDeletionController.CalcResultOnFutureDeletion(article).What);
			article.Delete();
			Assert.True(ParagraphColumnDeletionController.CheckDeleteEmptyColumn(column));
			Assert.Null(project.ContainerManager.GetContainerByID(containerID));
			Assert.NotNull(project.ContainerManager.GetContainerByID(second.ContainerID));
		}
	}
}
