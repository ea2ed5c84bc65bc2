/*
 * Builds a project with a small page tree and checks the SQL filter and sort that the article
 * overview field derives from its stored values. The calculator reads values under the field name
 * followed by suffixes such as EnhancedPages, Area, SqlFilter and SortField. When pages are
 * chosen, the area condition is joined with an OR list of page IDs and the free filter is left
 * out. When no pages are chosen, only the free filter remains.
 */
namespace NorvoFen.Tests.RuntimeBusinessLogic
{
	using System;
	using System.IO;
	using NorvoFen.CommonInterfaces;
	using NorvoFen.RuntimeBusinessLogic.FolderStorages;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Core;
	using NorvoFen.RuntimeBusinessLogic.Layouts.Styles.Definitions.FieldDefinitions.Impls;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Create;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Import;
	using Xunit;
	using ZetaLongPaths;

	/// <summary>The SQL filter and sort that the article overview dialog (003 ArticleOverview) stores with a field.</summary>
	public sealed class ArticleOverviewFilterTests : IDisposable, IGlobalFolderEnvironment
	{
		/// <summary>
		/// One folder per test instance, removed in Dispose.
		/// </summary>
		private readonly string _folder = Path.Combine(Path.GetTempPath(), "rbl-tests-" + Guid.NewGuid().ToString("N"));

		public FolderStorageManager FolderStorageManager => new FolderStorageManager(new ZlpDirectoryInfo(_folder));

		public void Dispose()
		{
			if (Directory.Exists(_folder)) Directory.Delete(_folder, true);
		}

		/// <summary>
		/// Creates and stores a page under the given parent, using the lower-cased name as its file
		/// name.
		/// </summary>
		private static WebPage addPage(WebPage parent, string name)
		{
			var page = WebPageManager.FactorNewPage(parent);
			page.Name = name;
			page.FileName = name.ToLowerInvariant();
			page.Store();
			return page;
		}

		[Fact]
		public void FilterTakesPagesDeepAndAreaAndSqlTabOnlyWithoutPages()
		{
			var result = new WebProjectCreationController(new WebProjectCreateContext { Context = new WebProjectContext() })
				.CreateProject(new WebProjectCreateInformation2 { WebName = "Overview", GlobalFolderEnvironment = this });
			var project = new WebProject(new WebProjectContext());
			project.Load(result.ProjectFileOrFolderPath);
			// News has a child page, Old; Other is a sibling with no children.
			var parent = addPage(project.PageManager.GetFirstProjectFolder(), "News");
			var child = addPage(parent, "Old");
			var other = addPage(project.PageManager.GetFirstProjectFolder(), "Other");

			// Each page entry is ID~flag, with entries separated by ';'. Flag 1 takes the page
			// together with its subpages, and flag 0 takes the page alone.
			var values = new StringObjectDictionary
			{
				["ListEnhancedPages"] = parent.ID + "~1;" + other.ID + "~0",
				["ListArea"] = "content",
				["ListSqlFilter"] = "[Name]='x'",
				["ListSortField"] = "Name",
				["ListSortDescending"] = false,
			};
			var calculator = new WebArticleOverviewFilterCalculator(project, new WebStyleFieldDefinitionWebArticleOverview { Name = "List" }, values);

			// News, its child Old, and Other are joined with OR, wrapped in parentheses, and ANDed
			// with the area condition.
			Assert.Equal(
				$"[Area]='content' AND ( [PageID] = {parent.ID} OR [PageID] = {child.ID} OR [PageID] = {other.ID} )",
				calculator.GetSqlFilterCode());
			// The sort field is put in brackets, and ascending order adds nothing.
			Assert.Equal("[Name]", calculator.GetSqlSortCode());

			values["ListEnhancedPages"] = string.Empty;
			// With no pages chosen, the area is dropped as well and only the free SQL filter
			// remains.
			Assert.Equal("[Name]='x'", calculator.GetSqlFilterCode());
		}
	}
}
