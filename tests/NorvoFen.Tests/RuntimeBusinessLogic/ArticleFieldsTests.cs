/*
 * Works on real projects created under a temporary folder. The class is the global folder
 * environment, so project creation places files under that folder, and Dispose removes it after
 * each test. Every test starts from createArticle, which builds a project with one page and one
 * stored article. The tests then check schedule handling, the stored excerpt, the padding and
 * gradient field converters, article drafts, and export and import of article groups.
 */
namespace NorvoFen.Tests.RuntimeBusinessLogic
{
	using System;
	using System.Drawing;
	using System.IO;
	using NorvoFen.CommonInterfaces;
	using NorvoFen.RuntimeBusinessLogic.FolderStorages;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Common;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Grouping;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Grouping.ExportImport;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.CssGradient.Parsing;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Specialized.Padding4;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Create;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Import;
	using Xunit;
	using ZetaLongPaths;

	/// <summary>The specialised article fields, the article drafts and the article group export.</summary>
	public sealed class ArticleFieldsTests : IDisposable, IGlobalFolderEnvironment
	{
		/// <summary>
		/// xUnit makes a new instance for every test, so each test gets its own folder.
		/// </summary>
		private readonly string _folder = Path.Combine(Path.GetTempPath(), "rbl-articles-" + Guid.NewGuid().ToString("N"));

		/// <summary>
		/// Each read returns a new manager rooted at the test folder.
		/// </summary>
		public FolderStorageManager FolderStorageManager => new FolderStorageManager(new ZlpDirectoryInfo(_folder));

		public void Dispose()
		{
			if (Directory.Exists(_folder)) Directory.Delete(_folder, true);
		}

		/// <summary>
		/// Creates and loads a project, then stores a page named Home and an article in the content
		/// area with the text value 'first', which later tests check against.
		/// </summary>
		private WebArticle createArticle()
		{
			var path = new WebProjectCreationController(new WebProjectCreateContext { Context = new WebProjectContext() })
				.CreateProject(new WebProjectCreateInformation2 { WebName = "Site", GlobalFolderEnvironment = this }).ProjectFileOrFolderPath;
			var project = new WebProject(new WebProjectContext());
			project.Load(path);
			var page = project.PageManager.FactorNewPage();
			page.Name = "Home";
			page.Store();
			var article = new WebArticle(page) { Name = "Intro", AreaName = "content" };
			article.Values["text"] = "first";
			article.Store();
			return article;
		}

		[Fact]
		public void ArticleWithoutScheduleStaysShownAndStoresNoDates()
		{
			var article = createArticle();
			// The article editor writes DateTime.MinValue for "no date".
			article.ActiveBegin = DateTime.MinValue;
			article.ActiveEnd = DateTime.MinValue;
			// Both bounds at the minimum mean no limit, so the article is active.
			Assert.True(WebArticleManager.IsItemActive(article));

			article.Store();
			var stored = article.WebProject.ArticleManager.GetArticleByID(article.ID);
			// Read back from storage, the end is null rather than DateTime.MinValue.
			Assert.Null(stored.ActiveEnd);

			article.ActiveEnd = DateTime.Now.AddDays(-1);
			// An end date in the past makes the article inactive.
			Assert.False(WebArticleManager.IsItemActive(article));
		}

		[Fact]
		public void StoredArticleKeepsExcerptOfItsTextOrOfTheEditorsSummary()
		{
			var article = createArticle();
			article.Values["text"] = "<p>Hello <b>world</b></p><p>again</p>";
			article.Store();
			// Tags are removed and the two paragraphs are joined with a space.
			Assert.Equal("Hello world again", article.WebProject.ArticleManager.GetArticleByID(article.ID).Excerpt);

			// A summary written to the editor's format-string field takes the place of the text
			// excerpt.
			article.Values[ArticleEditorTypeDetailsAttribute.DefaultFormatStringFieldName] = "3 Einträge";
			article.Store();
			Assert.Equal("3 Einträge", article.WebProject.ArticleManager.GetArticleByID(article.ID).Excerpt);

			// A Bild article (the Standard layout's Image widget): its caption, not its picture's object address.
			var picture = new WebArticle(article.Page) { AreaName = "content", StyleName = "Image" };
			picture.Values["image"] = "oid://image/1dcdc0f2";
			picture.Values["caption"] = "Ein Farbverlauf";
			picture.Store();
			Assert.Equal("Ein Farbverlauf", picture.WebProject.ArticleManager.GetArticleByID(picture.ID).Excerpt);
		}

		[Fact]
		public void PaddingFieldExpandsCssShorthandAndWritesItBack()
		{
			var values = new StringObjectDictionary { { "padding", "10px 1.5em" } };

			// Two CSS values expand as top/bottom then right/left, so '10px 1.5em' gives 10px,
			// 1.5em, 10px, 1.5em.
			var model = Padding4SelectController.GetModel(values, "padding");
			Assert.Equal(new[] { "10px", "1.5em", "10px", "1.5em" }, new[] { model.PaddingTop, model.PaddingRight, model.PaddingBottom, model.PaddingLeft });

			model.PaddingLeft = Padding4SelectHelper.BuildOne("", 0, "");
			model.PaddingTop = Padding4SelectHelper.BuildOne("0", 0, "");
			Padding4SelectController.PutModel(values, "padding", model);
			// The four sides are written back in CSS order as top 0, right 1.5em, bottom 10px,
			// left 0; the emptied left side is also written as 0.
			Assert.Equal("0 1.5em 10px 0", values["padding"]);
			// A three-value list is rejected when 2 is passed as the second argument.
			Assert.False(Padding4SelectHelper.IsValid("1px 2px 3px", 2));
			// A keyword has no number, so the split yields null and the keyword in the unit
			// position.
			Assert.Equal(Tuple.Create((decimal?) null, "auto"), Padding4SelectHelper.Split("auto"));
		}

		[Fact]
		public void GradientStopsSurviveBuildAndParse()
		{
			// The stops are given out of order, and the result lists them sorted by position.
			var css = ParsedCssGradientStopMarkController.BuildStopMarks(new ParsedCssGradientModel
			{
				Angle = 45,
				StopMarks = new[]
				{
					new ParsedCssGradientStopMarkModel { Color = Color.FromArgb(128, 0, 0, 255), PercentagePosition = 100 },
					new ParsedCssGradientStopMarkModel { Color = Color.Red, PercentagePosition = 0 }
				}
			});
			// The opaque red is written as hex, and the half-transparent blue as rgba, with alpha
			// 128/255 rounded to three places: 0.502.
			Assert.Equal("linear-gradient(45deg, #ff0000 0%, rgba(0, 0, 255, 0.502) 100%)", css);

			var parsed = ParsedCssGradientStopMarkController.ParseStopMarks("linear-gradient(to right, red, rgba(0,0,255,0.5) 80%)");
			// The direction 'to right' becomes 90 degrees.
			Assert.Equal(90, parsed.Angle);
			Assert.Equal(2, parsed.StopMarks.Length);
			Assert.Equal(Color.Red.ToArgb(), parsed.StopMarks[0].Color.ToArgb());
			// The second stop keeps its 80%; the first stop had no position.
			Assert.Equal(80f, parsed.StopMarks[1].PercentagePosition);
			// An alpha of 0.5 times 255 is 127.5, which gives 128.
			Assert.Equal(128, parsed.StopMarks[1].Color.A);
		}

		[Fact]
		public void DraftOfArticleIsRestoredAndCleared()
		{
			var article = createArticle();
			var autoSave = new WebArticleAutoSaveController(article);
			// The freshly stored article has no draft yet.
			Assert.False(autoSave.GetRestoreInfo().CanRestore);

			article.Values["text"] = "edited";
			article.Name = "Edited";
			// Save writes the edits as a draft, not into the stored article.
			autoSave.Save();

			var stored = article.WebProject.ArticleManager.GetArticleByID(article.ID);
			// The stored article still has its old text; only the draft holds the edit.
			Assert.Equal("first", stored.Values["text"]);
			// A second controller over the stored copy finds the draft written through the first
			// controller, so drafts belong to the article, not to a controller.
			var storedAutoSave = new WebArticleAutoSaveController(stored);
			Assert.True(storedAutoSave.GetRestoreInfo().CanRestore);
			// Restore copies both the draft values and the name into the article.
			storedAutoSave.Restore();
			Assert.Equal("edited", stored.Values["text"]);
			Assert.Equal("Edited", stored.Name);

			storedAutoSave.Clear();
			// Clearing through one controller also removes the draft as seen by the other.
			Assert.False(autoSave.GetRestoreInfo().CanRestore);
		}

		[Fact]
		public void ExportedArticleGroupIsReadBackAndInsertedIntoAPage()
		{
			var article = createArticle();
			var target = Path.Combine(_folder, "Groups", "Intro");
			// ID 9999 names no article; the export skips it, leaving one exported article and one
			// message.
			var info = new ArticleGroupExportInformation
			{
				Project = article.WebProject,
				PageID = article.PageID,
				ArticleIDs = new[] { article.ID, 9999 },
				Name = "Intro",
				TargetFolderPath = target
			};

			var result = ArticleGroupExporter.Export(info);
			Assert.Equal(target, result.SavedAsFolderPath);
			Assert.Single(result.Messages);

			var group = ArticleGroup.LoadFromFolder(target);
			Assert.Equal(1, group.Version);
			Assert.Equal("Intro", Assert.Single(group.Articles).Name);
			// The group keeps the field values serialized, so DeserializeValues is needed to read
			// them.
			Assert.Equal("first", WebArticle.DeserializeValues(group.Articles[0].FieldValues)["text"]);

			// Exporting again to the same folder raises the version from 1 to 2.
			ArticleGroupExporter.Export(info);
			Assert.Equal(2, ArticleGroup.LoadFromFolder(target).Version);

			// Imported into the footer area of the same page.
			var imported = ArticleGroupImporter.Import(new ArticleGroupImportInformation
			{
				ArticleGroup = ArticleGroup.LoadFromFolder(target),
				Project = article.WebProject,
				Page = article.Page,
				AreaName = "footer"
			});
			var container = Assert.Single(imported.ImportedContainers);
			var copy = Assert.Single(container.GetArticles());
			// The copy is a new article with its own ID, placed in the chosen area and carrying
			// the same values.
			Assert.NotEqual(article.ID, copy.ID);
			Assert.Equal("footer", copy.AreaName);
			Assert.Equal("first", copy.Values["text"]);
		}
	}
}
