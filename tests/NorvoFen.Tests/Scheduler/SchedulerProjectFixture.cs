/*
 * Creates a throwaway web project for the scheduler and shop tests and records what gets published
 * from it. The constructor makes a uniquely named temp folder and creates a project there, passing
 * itself as the global folder environment. It then loads that project into a fresh WebProject and
 * adds a "Home" page that holds one article. Calls to OnPublished append the remote paths to
 * Published. Dispose closes the project if it is loaded and then deletes the folder.
 */
namespace NorvoFen.Tests.Scheduler
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using NorvoFen.RuntimeBusinessLogic.FolderStorages;
	using NorvoFen.RuntimeBusinessLogic.Publishing;
	using NorvoFen.RuntimeBusinessLogic.Upgrading.WebProject;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Create;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Import;
	using ZetaLongPaths;

	/// <summary>A project made as 064 makes it (created, a page "Home" with one article), in a folder of its own.</summary>
	public sealed class SchedulerProject : IDisposable, IGlobalFolderEnvironment, IPublishEvents
	{
		public SchedulerProject()
		{
			// The "N" format gives 32 hex digits with no hyphens, so fixtures that exist at the
			// same time never share a folder.
			Folder = Path.Combine(Path.GetTempPath(), "scheduler-tests-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Folder);
			var result = new WebProjectCreationController(new WebProjectCreateContext { Context = new WebProjectContext() })
				.CreateProject(new WebProjectCreateInformation2 { WebName = "My Site", GlobalFolderEnvironment = this });
			ProjectPath = result.ProjectFileOrFolderPath.FullName;

			// A separate WebProject instance loads what the creation controller wrote, so Project
			// is an instance freshly read from disk.
			Project = new WebProject(new WebProjectContext());
			Project.Load(new ZlpFileOrDirectoryInfo(WebProjectHelper.NormalizeWebProjectPath(ProjectPath)));
			// FactorNewPage() with no parent puts Home at the top level of the page tree.
			Home = AddPage(Project.PageManager.FactorNewPage(), "Home", "Hello <b>world</b>");
		}

		public string Folder { get; }

		public string ProjectPath { get; }

		public WebProject Project { get; }

		public WebPage Home { get; }

		/// <summary>
		/// Grows with every publishing and is never reset here, so tests clear it themselves
		/// between publishes.
		/// </summary>
		public List<string> Published { get; } = new List<string>();

		/// <summary>
		/// Returns a new manager on each read, rooted at the "storage" subfolder of Folder.
		/// </summary>
		public FolderStorageManager FolderStorageManager => new FolderStorageManager(new ZlpDirectoryInfo(Path.Combine(Folder, "storage")));

		/// <summary>As 003's page tree adds a page and the article editor puts text into its content area.</summary>
		public WebPage AddPage(WebPage page, string name, string text)
		{
			page.Name = name;
			page.IsActive = true;
			page.IsVisible = true;
			// Places the page after its last sibling. For example, if the highest child position
			// under the parent is 2, this page gets 3.
			page.OrderPosition = Project.PageManager.GetMaxChildPosition(page.ParentPage) + 1;
			page.Store();
			// Each content part is stored before the next one is built around it: container, then
			// paragraph, then column, then article. All of them use the same "content" area.
			var container = new WebContainer(Project) { AreaName = "content", Page = page };
			container.Store();
			var paragraph = new WebParagraph(Project) { AreaName = "content", Page = page, Container = container };
			paragraph.Store();
			var column = new WebParagraphColumn(Project) { AreaName = "content", Page = page, Container = container, Paragraph = paragraph };
			column.Store();
			var article = new WebArticle(page) { Name = name, AreaName = "content", Container = container, Paragraph = paragraph, ParagraphColumn = column };
			article.Values["text"] = text;
			article.Store();
			return page;
		}

		void IPublishEvents.OnPublishing(PublishingEventArgs args)
		{
		}

		void IPublishEvents.OnPublished(PublishedEventArgs args)
		{
			// Adds every remote path of one publishing without removing duplicates, so the counts
			// in the tests cover a single publish.
			Published.AddRange(args.RemoteFilePaths);
		}

		void IPublishEvents.NotifyUploaded(long fileSize, TimeSpan duration)
		{
		}

		public void Dispose()
		{
			// Only a project that is still loaded is closed, so Dispose still works if a test
			// closed it already.
			if (Project.IsLoaded) WebProjectCloseAndOpenController.FullyCloseWebProject(Project);
			try
			{
				// Only IOException is swallowed, for example when a file is still held open. Other
				// exceptions, such as UnauthorizedAccessException, still fail the test.
				Directory.Delete(Folder, true);
			}
			catch (IOException)
			{
			}
		}
	}
}
