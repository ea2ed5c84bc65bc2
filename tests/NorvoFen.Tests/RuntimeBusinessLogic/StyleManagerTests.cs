/*
 * Tests how a project finds its article styles and whether a style is in use. Each style is a
 * folder under "Widgets" holding a JSON file that gives its UI name and zone. The test creates a
 * project and writes styles after the style manager may have read them. It then builds the page,
 * container, paragraph and column chain an article needs, so that an article naming a style marks
 * that style as used.
 */
namespace NorvoFen.Tests.RuntimeBusinessLogic
{
	using System;
	using System.IO;
	using NorvoFen.RuntimeBusinessLogic.FolderStorages;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Articles;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.ParagraphColumns.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Create;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Import;
	using NorvoFen.RuntimeBusinessLogic.Upgrading.WebProject;
	using Xunit;
	using ZetaLongPaths;

	/// <summary>The project's article styles as the main program looks them up (WebProject.StyleManager).</summary>
	public sealed class StyleManagerTests : IDisposable, IGlobalFolderEnvironment
	{
		/// <summary>
		/// The GUID suffix keeps each test instance's projects apart; Dispose removes the folder.
		/// </summary>
		private readonly string _folder = Path.Combine(Path.GetTempPath(), "rbl-styles-" + Guid.NewGuid().ToString("N"));

		public FolderStorageManager FolderStorageManager => new FolderStorageManager(new ZlpDirectoryInfo(_folder));

		public void Dispose()
		{
			if (Directory.Exists(_folder)) Directory.Delete(_folder, true);
		}

		private static void writeStyle(WebProject project, string name)
		{
			// The folder name is the style name, and its JSON gives the UI name "<name> UI" and
			// the zone ShopStyle.
			var folder = project.BaseFolderPath.CombineDirectory(@"Widgets").CombineDirectory(name);
			Directory.CreateDirectory(folder.FullName);
			File.WriteAllText(folder.CombineFile(WebArticleStyle.JsonFileName).FullName, "{ \"UIName\": \"" + name + " UI\", \"Zone\": \"ShopStyle\" }");
		}

		[Fact]
		public void StylesOfTheProjectAreFoundByNameAndTheirUseIsCounted()
		{
			var path = new WebProjectCreationController(new WebProjectCreateContext { Context = new WebProjectContext() })
				.CreateProject(new WebProjectCreateInformation2 { WebName = "Styles", GlobalFolderEnvironment = this }).ProjectFileOrFolderPath;
			var project = new WebProject(new WebProjectContext());
			project.Load(path);

			writeStyle(project, "Teaser");
			// The lowercase "teaser" finds the style written as "Teaser".
			var style = project.StyleManager.GetArticleStyleByName("teaser");
			Assert.Equal("Teaser UI", style.UINameIntelligent);
			Assert.Equal(StyleZone.ShopStyle, style.Zone);

			// A style written after the styles were read is found too, but not by the cached look-up alone.
			writeStyle(project, "Gallery");
			Assert.Null(project.StyleManager.GetArticleStyleByNameCached("Gallery"));
			Assert.NotNull(project.StyleManager.GetArticleStyleByName("Gallery"));

			// No article refers to the style yet, so it counts as unused.
			Assert.False(project.StyleManager.IsArticleStyleUsed("Teaser"));
			var home = project.PageManager.FactorNewPage();
			home.Name = "Home";
			home.Store();
			// Each level is stored before the next one refers to it: page, container, paragraph,
			// then column.
			var container = new WebContainer(project) { AreaName = "content", Page = home };
			container.Store();
			var paragraph = new WebParagraph(project) { AreaName = "content", Page = home, Container = container };
			paragraph.Store();
			var column = new WebParagraphColumn(project) { AreaName = "content", Page = home, Container = container, Paragraph = paragraph };
			column.Store();
			// The article refers to the style only through StyleName, which is what
			// IsArticleStyleUsed finds on the next line.
			new WebArticle(home) { Name = "A", AreaName = "content", StyleName = "Teaser", Container = container, Paragraph = paragraph, ParagraphColumn = column }.Store();
			Assert.True(project.StyleManager.IsArticleStyleUsed("Teaser"));
			// The project is closed fully at the end of the test rather than through Dispose.
			WebProjectCloseAndOpenController.FullyCloseWebProject(project);
		}
	}
}
