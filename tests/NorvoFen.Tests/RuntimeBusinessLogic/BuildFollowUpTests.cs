/*
 * Build tests on a SchedulerProject. RenderingBuildTests.build returns the relative paths of the
 * files that build wrote, and builtPage reads one page's output. The first test builds once, moves
 * the article from Home to a new page, and checks that the next build rewrites exactly those two
 * pages. The second checks that pages are written in the project's encoding, ISO-8859-1, and that
 * the same name is given in the meta charset. The third checks that a picture widget without a
 * headline writes no empty h2.
 */
namespace NorvoFen.Tests.RuntimeBusinessLogic
{
	using System.IO;
	using System.Linq;
	using System.Text;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Engine;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
	using NorvoFen.Tests.Scheduler;
	using Xunit;

	/// <summary>What a simple build writes after an article moved, with the project's encoding, and the shipped widgets' headlines.</summary>
	public class BuildFollowUpTests
	{
		[Fact]
		public void AnArticleMovedToAnotherPageLeavesThePageItCameFromOnTheNextBuild()
		{
			using (var site = new SchedulerProject())
			{
				var about = site.AddPage(WebPageManager.FactorNewPage(site.Home), "About", "About us");
				// The first build writes everything, so what the second build returns is only what
				// the move changed.
				RenderingBuildTests.build(site);

				// As the main window's cut and paste moves the article: its page, area and column are the other page's, then it is stored.
				var article = site.Project.ArticleManager.GetArticles(site.Home, true).Single();
				var target = site.Project.ArticleManager.GetArticles(about, true).Single();
				// Both the ID and the cached Page object are set, and the column is taken from the
				// About page's own article.
				article.PageID = about.ID;
				article.Page = about;
				article.ParagraphColumnID = target.ParagraphColumnID;
				article.Store();

				// The two lists are sorted so that the order of writing does not matter, and
				// exactly the old and the new page must be rebuilt.
				Assert.Equal(new[] { site.Home, about }.Select(p => RenderEngine.GetPageFileRelativePath(p)).OrderBy(f => f), RenderingBuildTests.build(site).OrderBy(f => f));
				Assert.DoesNotContain("Hello", RenderingBuildTests.builtPage(site, site.Home));
				Assert.Contains("Hello <b>world</b>", RenderingBuildTests.builtPage(site, about));
			}
		}

		[Fact]
		public void BuildWritesThePagesInTheProjectsEncodingAndNamesItInTheirCharset()
		{
			using (var site = new SchedulerProject())
			{
				site.AddPage(WebPageManager.FactorNewPage(site.Home), "Über", "Grüße");
				// Set after the page is added and before the build, so this build already uses it.
				site.Project.SettingsGeneral.RawWrittenTextFileEncoding = "iso-8859-1";
				RenderingBuildTests.build(site);

				var page = site.Project.PageManager.GetPageChildPages(site.Home, PageActiveMode.All, PageVisibleMode.All).Single();
				var bytes = File.ReadAllBytes(Path.Combine(RenderEngine.GetOutputFolderPath(site.Project).FullName, RenderEngine.GetPageFileRelativePath(page)));
				// Decoded as ISO-8859-1, "Grüße" only matches if ü and ß were written as single
				// Latin-1 bytes rather than as UTF-8 pairs.
				var html = Encoding.GetEncoding("iso-8859-1").GetString(bytes);
				Assert.Contains("Grüße", html);
				Assert.Contains(@"<meta charset=""iso-8859-1"" />", html);
				Assert.Equal(html.Length, bytes.Length);
			}
		}

		[Fact]
		public void APictureWithoutHeadlineWritesNoEmptyHeadline()
		{
			using (var site = new SchedulerProject())
			{
				// The picture dialog has no headline field.
				RenderingBuildTests.addWidget(site, site.Home, "Image", ("caption", "Torte"));
				RenderingBuildTests.build(site);

				var html = RenderingBuildTests.builtPage(site, site.Home);
				// Only whitespace may stand between the figure tag and the img, so no headline
				// element is written before the image.
				Assert.Matches(@"<figure class=""image"">\s*<img ", html);
				Assert.DoesNotContain("<h2></h2>", html);
			}
		}
	}
}
