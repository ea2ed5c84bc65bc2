/*
 * Base for page tests. Each test gets a folder of its own and a project created and loaded there,
 * with the class as folder environment, plus a helper that puts an article on a page. Dispose
 * deletes the folder with every project in it.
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
	using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Create;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Import;
	using ZetaLongPaths;

	/// <summary>
	/// What the page tree and content operations tests start from: a project the runtime made in a folder
	/// of the test's own, and articles put on its pages in a container, paragraph and column each.
	/// </summary>
	public abstract class PageContentTestBase : IDisposable, IGlobalFolderEnvironment
	{
		/// <summary>
		/// A fresh name per test instance; nothing here creates it before the first project is
		/// made.
		/// </summary>
		private readonly string _folder = Path.Combine(Path.GetTempPath(), "rbl-tests-" + Guid.NewGuid().ToString("N"));

		public FolderStorageManager FolderStorageManager => new FolderStorageManager(new ZlpDirectoryInfo(_folder));

		public void Dispose()
		{
			if (Directory.Exists(_folder)) Directory.Delete(_folder, true);
		}

		protected WebProject createProject(string name)
		{
			// Creation yields a path, and the project the tests use is loaded anew from it.
			var result = new WebProjectCreationController(new WebProjectCreateContext { Context = new WebProjectContext() })
				.CreateProject(new WebProjectCreateInformation2 { WebName = name, GlobalFolderEnvironment = this });
			var project = new WebProject(new WebProjectContext());
			project.Load(result.ProjectFileOrFolderPath);
			return project;
		}

		protected static WebArticle addArticle(WebPage page, string text)
		{
			var project = page.WebProject;
			// Container, paragraph, column and article are each stored before the next one is made
			// and linked to them, all in the "content" area. The article thus stands in a full
			// chain on its page.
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
	}
}
