/*
 * Tests what a build followed by a publish sends, which pages a build skips, and how publishing
 * fails without a server. Each test gets its own SchedulerProject, disposed by using. The build
 * and publish helpers come from SchedulerJobTests through the static import.
 */
namespace NorvoFen.Tests.Scheduler
{
	using System.IO;
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Engine;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PublishingSettings;
	using SyvaZa.Runtime.Main;
	using Xunit;
	using static SchedulerJobTests;

	/// <summary>What a build and a publishing take, and how they fail.</summary>
	public class SchedulerRulesTests
	{
		[Fact]
		public void PublishSendsOnlyWhatChangedAndRepublishSendsAll()
		{
			using (var site = new SchedulerProject())
			{
				// The server folder lies inside the fixture's folder, so Dispose also deletes
				// whatever was published.
				setServer(site, new WebPublishingServer { Protocol = WebPublishingProtocolType.FileCopy, ServerFolder = Path.Combine(site.Folder, "server") });
				build(site, false);
				publish(site, false);
				// The start page and the sitemap.
				Assert.Equal(2, site.Published.Count);

				site.Published.Clear();
				// News is a top-level page, so the start page's menu changes too.
				var news = site.AddPage(site.Project.PageManager.FactorNewPage(), "News", "Fresh");
				build(site, false);
				publish(site, false);
				// The new page, the start page whose menu shows it, and the sitemap that lists it.
				Assert.Equal(3, site.Published.Count);
				Assert.Single(site.Published, p => p.EndsWith("index.html"));

				site.Published.Clear();
				// AddPage gave News exactly one article, so Single() holds.
				var article = site.Project.ArticleManager.GetArticles(news, true).Single();
				article.Values["text"] = "Fresher";
				article.Store();
				build(site, false);
				publish(site, false);
				Assert.Single(site.Published);
				Assert.DoesNotContain("index.html", site.Published[0]);

				site.Published.Clear();
				// Nothing changed since the last publish, yet with true all three files (start
				// page, News, sitemap) are sent.
				publish(site, true);
				Assert.Equal(3, site.Published.Count);
			}
		}

		[Fact]
		public void APageBelowAnInactivePageIsNotBuilt()
		{
			using (var site = new SchedulerProject())
			{
				var about = site.AddPage(WebPageManager.FactorNewPage(site.Home), "About", "Below home");
				site.Home.IsActive = false;
				site.Home.Store();

				build(site, true);

				var output = RenderEngine.GetOutputFolderPath(site.Project).FullName;
				Assert.False(File.Exists(Path.Combine(output, RenderEngine.GetPageFileRelativePath(about))));
			}
		}

		[Fact]
		public void PublishWithoutServerFails()
		{
			using (var site = new SchedulerProject())
			{
				build(site, false);
				// setServer is never called here, so publishing has no server to send to.
				Assert.Throws<PublishingException>(() => publish(site, false));
			}
		}
	}
}
