namespace NorvoFen.Tests.RuntimeBusinessLogic
{
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.BuildPublish;
	using NorvoFen.RuntimeBusinessLogic.BuildPublish.Build;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Engine;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Assets;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Assets.Files;
	using NorvoFen.Tests.Scheduler;
	using Xunit;
	using ZetaLongPaths;

	/// <summary>The build as 003's build jobs run it: pages and the project's files go into the output folder.</summary>
	public class RenderingBuildTests
	{
		private static List<string> build(SchedulerProject site)
		{
			var info = new BuildParameterInfo(site.Project, StoreInformation.All, false, null);
			info.AutoConfigureForBuild(site, ProgressGuiMode.Complete);
			var engine = new RenderEngine(new RenderEngineContext { WebProject = site.Project });
			var written = new List<string>();
			engine.PublishJobsAdded += (s, e) => written.AddRange(e.Infos.Select(j => j.RelativePath));
			engine.Process(info);
			return written;
		}

		[Fact]
		public void BuildCopiesTheProjectsFilesOnceAndHandsThemToThePublishing()
		{
			using (var site = new SchedulerProject())
			{
				var category = new WebAssetCategory(site.Project) { Type = AssetType.File, Name = "Downloads" };
				category.Store();
				var source = Path.Combine(site.Folder, "price list.txt");
				File.WriteAllText(source, "prices");
				var asset = new WebFileAsset(site.Project);
				WebFileAssetImportController.PerformFileOperation_Import(asset, new ZlpFileInfo(source), category);
				asset.Store();

				var first = build(site);

				var output = RenderEngine.GetOutputFolderPath(site.Project).FullName;
				var copied = asset.CalculateRelativeVirtualOutputFilePath().TrimStart('/');
				Assert.Equal("prices", File.ReadAllText(Path.Combine(output, copied)));
				Assert.Contains(copied, first);
				Assert.Contains(RenderEngine.GetPageFileRelativePath(site.Home).Replace('\\', '/'), first);

				// Nothing changed: the next build neither renders the page nor copies the file again.
				Assert.Empty(build(site));
			}
		}

		[Fact]
		public void PagesAreRenderedFromTheLayoutsTemplatesWithTheirArticlesInTheirAreas()
		{
			using (var site = new SchedulerProject())
			{
				var article = site.Project.ArticleManager.GetArticles(site.Home, true).Single();
				article.StyleName = "Text";
				article.Store();
				var about = site.AddPage(site.Project.PageManager.FactorNewPage(), "About", "About us");

				build(site);

				var output = RenderEngine.GetOutputFolderPath(site.Project).FullName;
				var home = File.ReadAllText(Path.Combine(output, RenderEngine.GetPageFileRelativePath(site.Home)));
				// The page template's area holds the article, shown by its style's item template.
				Assert.Matches(@"<main>\s*<div id=""article-\d+"">\s*<div class=""article"">[\s\S]*Hello <b>world</b>[\s\S]*</main>", home);
				Assert.Contains("<title>Home</title>", home);
				// The menu links every top page.
				Assert.Contains(@"<a href=""" + RenderEngine.GetPageFileRelativePath(about).Replace('\\', '/') + @""">About</a>", home);
			}
		}
	}
}
