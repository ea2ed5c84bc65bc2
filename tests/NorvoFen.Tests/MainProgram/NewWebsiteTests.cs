/*
 * Each test makes a project through the same runtime calls the wizard uses, then loads the result
 * with a fresh WebProject and checks what it holds. The class passes itself wherever an
 * IGlobalFolderEnvironment is needed, so every storage and folder the runtime asks for lies under
 * one temporary folder per test. The first test creates a project from a shipped template. The
 * other two run the website import, over HTTP from a local server and straight from a folder on
 * disk, and the last one also checks the built pages.
 */
namespace NorvoFen.Tests.MainProgram
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.IO;
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.BuildPublish;
	using NorvoFen.RuntimeBusinessLogic.BuildPublish.Build;
	using NorvoFen.RuntimeBusinessLogic.FolderStorages;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Configuration;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Scopes;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Tools;
	using NorvoFen.RuntimeBusinessLogic.ProjectTemplates.Core;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Engine;
	using NorvoFen.RuntimeBusinessLogic.Rendering.FileOperations;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
	using NorvoFen.RuntimeBusinessLogic.Upgrading.WebProject;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Create;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Import;
	using NorvoFen.Tests.HtmlImporter;
	using NorvoFen.Tests.HtmlSpider;
	using Xunit;
	using ZetaLongPaths;

	/// <summary>
	/// The new-website wizard's path over what ships beside the program: the first tag of
	/// "Layouts/layout-tags.txt", the project templates that carry it, the project created from the
	/// one chosen, and that project opened again as the main window opens it; and its import of a
	/// website, which starts from the shipped import template.
	/// </summary>
	public sealed class NewWebsiteTests : IDisposable, IGlobalFolderEnvironment
	{
		/// <summary>
		/// xUnit builds a new instance for each test, so every test gets its own folder, which
		/// Dispose removes.
		/// </summary>
		private readonly string _folder = Path.Combine(Path.GetTempPath(), "new-website-" + Guid.NewGuid().ToString("N"));

		/// <summary>
		/// A new manager over the test's folder is built on each read; the runtime reaches it
		/// through this class wherever the tests pass "this".
		/// </summary>
		public FolderStorageManager FolderStorageManager => new FolderStorageManager(new ZlpDirectoryInfo(_folder));

		public bool ReloadWebProjectOnFolderPathChange { get; set; }

		public void Dispose()
		{
			// A test that fails before anything is written leaves no folder to delete.
			if (Directory.Exists(_folder)) Directory.Delete(_folder, true);
		}

		[Fact]
		public void ShippedTemplateOfTheShippedTagMakesAProjectThatOpensAgain()
		{
			// Leading blank lines are skipped and the first line with text is trimmed; if the file
			// has no such line, First throws and the test fails.
			var tag = FolderScopeController.ProductLayoutsFolder.CombineFile("layout-tags.txt").ReadAllLines()
				.First(l => l.Trim().Length > 0).Trim();
			var folders = new FolderScopeSearchHelper(new FolderScopeSearchContext(this, null, null, null))
				.GetFolders(FolderKind.ProjectTemplates, FolderSortOrder.PerScope);
			// Single fails the test unless exactly one template carries the tag, which is compared
			// ignoring case.
			var template = ProjectTemplateSelectionController.GetAllProjectTemplates(folders, false)
				.Single(t => t.Configuration.Tags.Any(x => x.Tag.Equals(tag, StringComparison.OrdinalIgnoreCase)));
			// The wizard's Next button lets a template through only under this licence level.
			Assert.Equal(MinimumLayoutLicense.None, template.Configuration.MinLic);

			// Only the path of the created project is kept, so the checks below read what was
			// stored on disk rather than objects held in memory.
			var path = new WebProjectCreationController(new WebProjectCreateContext { Context = new WebProjectContext() })
				.CreateProject(new WebProjectCreateInformation2 { WebName = "Meine Website", GlobalFolderEnvironment = this, ProjectTemplate = template })
				.ProjectFileOrFolderPath;

			var project = new WebProject(new WebProjectContext());
			project.Load(path);
			Assert.Equal("Meine Website", project.SettingsGeneral.Title);
			Assert.Contains(project.PageManager.GetAllPagesDeep(PageActiveMode.All, PageDirtyMode.All, StoreInformation.All), p => p.Name == "Startseite");
			Assert.Equal("Standard", project.GetLayout(true).Name);
			project.Close();
		}

		[Fact]
		public void SiteOnLocalhostIsImportedFromTheShippedImportTemplateAsAProjectOfItsThreePages()
		{
			// The keys are URL paths mapped to content type and body, and every page links to all
			// three, so the spider can find all of them from index.html.
			var files = new[] { "index", "about", "contact" }.ToDictionary(n => "/" + n + ".html", n => ("text/html",
				SiteFolder.Page("<title>" + n + "</title>", "<a href=\"index.html\">index</a> <a href=\"about.html\">about</a> <a href=\"contact.html\">contact</a><p>Text " + n + "</p>")));
			var folders = new FolderScopeSearchHelper(new FolderScopeSearchContext(this, null, null, null))
				.GetFolders(FolderKind.ProjectTemplates, FolderSortOrder.PerScope);
			// The Websites dialog stops with "Keine Import-Projektvorlage gefunden." without it.
			var template = ProjectTemplateSelectionController.GetImportBoilerplateProjectTemplate(folders, true);
			Assert.NotNull(template);

			using (var site = new LocalSite(files))
			{
				// Both module downloaders return the test's own output folder, so no module is
				// fetched from the backend.
				var modules = new ZlpDirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
				var path = new WebsiteImportController().Import(StoreInformation.All, new WebProjectImportInformation
				{
					SourceUrl = new Uri(site.BaseUri, "index.html").AbsoluteUri, TempPath = Path.Combine(_folder, "download"), ProjectTemplate = template,
					Context = new WebProjectContext { GlobalFolderEnvironment = this }, HtmlSpiderModuleDownloader = () => modules, HtmlImportModuleDownloader = () => modules
				}).ProjectFileOrFolderPath;

				// A freshly imported project must already be in the current format.
				Assert.False(WebProjectUpgradeController.CheckUpdate(new WebProjectUpgradeCheckInformation { WebProjectBaseFolderPath = path.FullName }).NeedUpgrade);
				var project = new WebProject(new WebProjectContext());
				project.Load(path);
				// Three linked HTML files give exactly three pages.
				Assert.Equal(3, new WebProjectStatistics(project).TotalPagesCount);
				project.Close();
			}
		}

		[Fact]
		public void ImportedPagesAtTheMenusLevelWithHeadingsPictureFileAndLinksPointingAtTheProjectsInTheBuild()
		{
			var template = ProjectTemplateSelectionController.GetImportBoilerplateProjectTemplate(
				new FolderScopeSearchHelper(new FolderScopeSearchContext(this, null, null, null)).GetFolders(FolderKind.ProjectTemplates, FolderSortOrder.PerScope), true);
			// The same menu opens every page, so each page sits at the menu's level; index.html
			// also links to one page, one PDF and one image in the body.
			const string menu = "<ul><li><a href=\"index.html\">Start</a></li><li><a href=\"pflanzen.html\">Pflanzen</a></li><li><a href=\"kontakt.html\">Kontakt</a></li></ul>";
			using (var site = new SiteFolder(new Dictionary<string, string>
			{
				["index.html"] = SiteFolder.Page("<title>Start</title>", menu + "<h1>Willkommen</h1><p>Unsere <a href=\"pflanzen.html\">Pflanzen</a>, der <a href=\"docs/katalog.pdf\">Katalog</a></p><p><img src=\"img/blume.png\"></p>"),
				["pflanzen.html"] = SiteFolder.Page("<title>Pflanzen</title>", menu + "<p>Zur <a href=\"index.html\">Startseite</a></p>"),
				["kontakt.html"] = SiteFolder.Page("<title>Kontakt</title>", menu + "<p>Gartenweg 1</p>"),
				["docs/katalog.pdf"] = "%PDF-1.4"
			}))
			{
				// The image is written into the site folder beside the pages because index.html
				// points at img/blume.png.
				Directory.CreateDirectory(Path.Combine(site.Path, "img"));
				using (var bitmap = new Bitmap(40, 30)) bitmap.Save(Path.Combine(site.Path, "img", "blume.png"), ImageFormat.Png);
				var modules = new ZlpDirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
				// SourceUrl is a plain folder path, so no spider module is given, only the import
				// module.
				var path = new WebsiteImportController().Import(StoreInformation.All, new WebProjectImportInformation
				{
					SourceUrl = site.Path, ProjectTemplate = template, Context = new WebProjectContext { GlobalFolderEnvironment = this }, HtmlImportModuleDownloader = () => modules,
					// "Website nach dem Import erstellen", ticked as the wizard shows it.
					RebuildAfterImport = true
				}).ProjectFileOrFolderPath;

				var project = new WebProject(new WebProjectContext());
				project.Load(path);
				var output = RenderEngine.GetOutputFolderPath(project).FullName;
				// Pages without a title are dropped and the rest are keyed by title; two pages
				// with the same title would make ToDictionary throw.
				var pages = project.PageManager.GetAllPagesDeep(PageActiveMode.All, PageDirtyMode.All, StoreInformation.All).Where(p => p.Title != null).ToDictionary(p => p.Title);
				// Single fails unless the import produced exactly one image asset, the PNG above.
				var image = RenderFileOperationManager.GetImageOutputRelativePath(project.AssetManager.GetAllImageAssets().Single());
				var start = File.ReadAllText(Path.Combine(output, RenderEngine.GetPageFileRelativePath(pages["Start"])));
				// The img tag in the built start page must point at the image's output path, and
				// that file must exist.
				Assert.Contains("<img src=\"" + image + "\"", start);
				Assert.True(File.Exists(Path.Combine(output, image)));
				Assert.Contains("href=\"" + RenderEngine.GetPageFileRelativePath(pages["Pflanzen"]) + "\"", start);
				// The body link back to index.html must be rewritten to the built start page's own
				// file name.
				Assert.Contains("href=\"" + RenderEngine.GetPageFileRelativePath(pages["Start"]) + "\">Startseite", File.ReadAllText(Path.Combine(output, RenderEngine.GetPageFileRelativePath(pages["Pflanzen"]))));
				Assert.Contains("<a href=\"" + RenderEngine.GetPageFileRelativePath(pages["Kontakt"]) + "\">Kontakt</a>", start);
				// The h1 heading of the source comes out as h2 in the built page.
				Assert.Contains("<h2>Willkommen</h2>", start);
				// The leading slash is trimmed so the path can be compared with the page's href
				// and joined onto the output folder.
				var file = project.AssetManager.GetAllFileAssets().Single().CalculateRelativeVirtualOutputFilePath().TrimStart('/');
				Assert.Contains("href=\"" + file + "\">Katalog", start);
				Assert.True(File.Exists(Path.Combine(output, file)));
				project.Close();
			}
		}
	}
}
