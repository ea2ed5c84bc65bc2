/*
 * Creates a project in a temp folder of each test's own, reloads it into a fresh WebProject and
 * adds a Home page. It then checks what the layout panel and page dialogs depend on. That is where
 * a container is split, typography inherited from project to page, a layout preview of the chosen
 * page, and the image object ID pattern. The class is its own IGlobalFolderEnvironment, so every
 * folder the runtime asks for lies under _folder, which Dispose deletes.
 */
namespace NorvoFen.Tests.RuntimeBusinessLogic
{
	using System;
	using System.IO;
	using System.Linq;
	using System.Text.RegularExpressions;
	using NorvoFen.RuntimeBase.Sys;
	using NorvoFen.RuntimeBusinessLogic.FolderStorages;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Core;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Variants;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Macros;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Texturizing;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Containers.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Paragraphs.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Create;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Import;
	using Xunit;
	using ZetaLongPaths;

	/// <summary>What the layout panel of the main window (003 Main/LeftLayoutSection) and the page dialogs rest on.</summary>
	public sealed class LayoutSectionTests : IDisposable, IGlobalFolderEnvironment
	{
		private readonly string _folder = Path.Combine(Path.GetTempPath(), "rbl-tests-" + Guid.NewGuid().ToString("N"));

		/// <summary>
		/// A new manager on each access, always rooted at the test folder.
		/// </summary>
		public FolderStorageManager FolderStorageManager => new FolderStorageManager(new ZlpDirectoryInfo(_folder));

		public void Dispose()
		{
			if (Directory.Exists(_folder)) Directory.Delete(_folder, true);
		}

		private WebProject createProject(out WebPage page)
		{
			// Creation gives only the project's path; the project is then loaded from it into a
			// new WebProject.
			var result = new WebProjectCreationController(new WebProjectCreateContext { Context = new WebProjectContext() })
				.CreateProject(new WebProjectCreateInformation2 { WebName = "Layout", GlobalFolderEnvironment = this });
			var project = new WebProject(new WebProjectContext());
			project.Load(result.ProjectFileOrFolderPath);
			page = project.PageManager.FactorNewPage();
			page.Name = "Home";
			page.Store();
			return project;
		}

		private static WebContainer addContainer(WebPage page, int position)
		{
			var container = new WebContainer(page.WebProject) { AreaName = "content", Page = page, OrderPosition = position };
			container.Store();
			return container;
		}

		private static WebParagraph addParagraph(WebContainer container, int position)
		{
			var paragraph = new WebParagraph(container.WebProject) { AreaName = "content", Page = container.Page, Container = container, OrderPosition = position };
			paragraph.Store();
			return paragraph;
		}

		[Fact]
		public void SplittingAContainerFindsTheParagraphsAndContainersToMove()
		{
			var project = createProject(out var page);
			var first = addContainer(page, 1);
			var second = addContainer(page, 2);
			var third = addContainer(page, 3);
			var p1 = addParagraph(second, 1);
			var p2 = addParagraph(second, 2);
			var p3 = addParagraph(second, 3);

			// p1 is second's first paragraph, so a split there starts a new container and one at
			// p2 does not. p1 measured against first is false because it is not first's paragraph.
			Assert.True(second.IsNewContainerStart(p1));
			Assert.False(second.IsNewContainerStart(p2));
			Assert.False(first.IsNewContainerStart(p1));

			// From p2 the followers are p2 and p3, and after second comes third alone. first has
			// no previous container.
			Assert.Equal(new[] { p2.ID, p3.ID }, p2.GetFollowingSiblingsPlusMe().Select(p => p.ID));
			Assert.Equal(new[] { third.ID }, second.GetFollowingSiblingsExcludingMe().Select(c => c.ID));
			Assert.Equal(first.ID, second.PreviousContainer().ID);
			Assert.Null(first.PreviousContainer());
		}

		[Fact]
		public void PageTypographyFollowsTheProjectUntilThePageSetsItsOwn()
		{
			var project = createProject(out var page);
			var other = project.PageManager.FactorNewPage();
			other.Name = "Other";
			other.Store();
			var helper = new TexturizerHelper(project);

			// Project-wide values reach a page with none of its own. The page-level false then
			// overrides only page, while other and the project default stay true. A new helper is
			// used for each read, so the checks do not rest on one helper instance.
			helper.SetValues(new TexturizerValuesModel { WantApply = true });
			Assert.True(helper.GetValues(page).WantApply);

			helper.SetValues(new TexturizerValuesModel { WantApply = false }, page);
			Assert.False(new TexturizerHelper(project).GetValues(page).WantApply);
			Assert.True(new TexturizerHelper(project).GetValues(other).WantApply);
			Assert.True(new TexturizerHelper(project).GetValues().WantApply);
		}

		[Fact]
		public void LayoutEditorPreviewIsTheSelectedPageInItsOwnFolder()
		{
			var project = createProject(out var page);
			page.Title = "Welcome page";
			page.Store();
			var previewFolder = Path.Combine(_folder, "layout-preview");
			var generator = new LayoutEditorPreviewGeneratorAccurate(null, project, page.ID, previewFolder, null);
			// The layout folder is not created here and the variant ref holds null. The test still
			// expects a preview of the selected page.
			generator.Initialize(new Ref<Layout>(new Layout(new ZlpDirectoryInfo(Path.Combine(_folder, "layout")))), new Ref<LayoutVariant>(null));

			generator.CreatePreview(null);

			Assert.StartsWith(previewFolder, generator.PreviewFilePath.FullName);
			Assert.Contains("Welcome page", File.ReadAllText(generator.PreviewFilePath.FullName));
		}

		[Fact]
		public void ImageObjectIDPatternLeavesLongerIDsAlone()
		{
			const string content = @"<img src=""oid://image/12""><img src=""oid://image/123"">";
			var pattern = @"oid://image/" + Regex.Escape("12") + RenderingObjectIDMacrosNew.CheckAddGeneratedOidRX("12");

			Assert.Equal(@"<img src=""a.jpg""><img src=""oid://image/123"">", Regex.Replace(content, pattern, "a.jpg"));
		}
	}
}
