/*
 * Runs the project link checker over articles, with the test class as its environment. Progress
 * reports go into _reported, no Cancelable is offered, and the proxy action gets null. One test
 * answers real HTTP requests from a loopback listener and checks counts, the reported broken link
 * and the stored scan results. The other checks oid links to pages that were deleted or made
 * inactive.
 */
namespace NorvoFen.Tests.RuntimeBusinessLogic
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;
	using System.Net;
	using System.Net.Sockets;
	using System.Threading;
	using global::EltaTor.Common.IO;
	using NorvoFen.CommonInterfaces;
	using NorvoFen.RuntimeBusinessLogic.FolderStorages;
	using NorvoFen.RuntimeBusinessLogic.Webbing.LinkChecking;
	using NorvoFen.RuntimeBusinessLogic.Webbing.LinkChecking.Persisting;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Import;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects.Create;
	using Xunit;
	using ZetaLongPaths;

	/// <summary>The link check of a project's articles against a web server on loopback.</summary>
	public sealed class LinkCheckingTests : IDisposable, IGlobalFolderEnvironment, ILinkCheckerEnvironment
	{
		private readonly string _folder = Path.Combine(Path.GetTempPath(), "rbl-links-" + Guid.NewGuid().ToString("N"));
		/// <summary>
		/// Every ProgressInfo the checker reports; the tests read each entry as one broken link.
		/// </summary>
		private readonly List<ProgressInfo> _reported = new List<ProgressInfo>();

		public FolderStorageManager FolderStorageManager => new FolderStorageManager(new ZlpDirectoryInfo(_folder));

		public Cancelable Cancelable => null;

		public void DoProxyProtect(Action<IWebProxy> methodToProtect) => methodToProtect(null);

		public void ReportProgress(ProgressInfo progressInfo) => _reported.Add(progressInfo);

		public void ReportProgressSimple(string text)
		{
		}

		public void Dispose()
		{
			if (Directory.Exists(_folder)) Directory.Delete(_folder, true);
		}

		[Fact]
		public void BrokenLinksOfArticlesAreReportedAndKept()
		{
			// Binding to port 0 lets the system pick a free port. The probe is stopped at once so
			// HttpListener can take that port for its prefix.
			var probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			var port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			var baseUrl = "http://127.0.0.1:" + port + "/";

			using (var listener = new HttpListener())
			{
				listener.Prefixes.Add(baseUrl);
				listener.Start();
				// A background thread answers each request with 200 for /ok and 404 for anything
				// else. When the using block disposes the listener, GetContext throws one of the
				// caught types and the thread ends quietly.
				new Thread(() =>
				{
					try
					{
						while (listener.IsListening)
						{
							var context = listener.GetContext();
							context.Response.StatusCode = context.Request.Url.AbsolutePath == "/ok" ? 200 : 404;
							context.Response.Close();
						}
					}
					catch (Exception x) when (x is HttpListenerException || x is ObjectDisposedException || x is InvalidOperationException)
					{
					}
				}) { IsBackground = true }.Start();

				var project = BranchContentImportTests.MakeProject(this, "Links");
				var page = addPage(project, "Home");
				var article = new WebArticle(page) { Name = "Links", AreaName = "content" };
				article.Values["text"] = "<a href=\"" + baseUrl + "ok\">fine</a> <a href=\"" + baseUrl + "gone\">gone</a>";
				article.Store();

				var result = new ProjectHyperLinkChecker(this).CheckProject(project, true, true);

				// Both links count as checked, but only the 404 one is reported. The restored scan
				// ties it to the page and names it "Home / Links".
				Assert.Equal(2, result.CheckedLinkCount);
				Assert.Equal(baseUrl + "gone", _reported.Single().Text);
				var kept = new LinkCheckingPersistanceManager(project.BaseFolderPath).TryRestore(true);
				Assert.True(kept.IsCompleted);
				var calculated = ProgressInfoHelper.FillValues(kept.LastScanResults.Single(), project);
				Assert.Equal(page.ID, calculated.PageID);
				Assert.Equal("Home / Links", calculated.Name);
				project.Close();
			}
		}

		[Fact]
		public void LinksToADeletedAndAnInactivePageAreReportedAndALivePagesNot()
		{
			var project = BranchContentImportTests.MakeProject(this, "Own");
			var pages = new[] { "Home", "Ziel", "Ruhend", "Live" }.Select(name => addPage(project, name)).ToList();
			var article = new WebArticle(pages[0]) { Name = "Links", AreaName = "content" };
			article.Values["text"] = string.Concat(pages.Skip(1).Select(p => "<a href=\"oid://page/" + p.ObjectID + "\">" + p.Name + "</a> "));
			article.Store();
			var goneLink = "oid://page/" + pages[1].ObjectID;
			pages[1].Delete();
			pages[2].IsActive = false;
			pages[2].Store();

			new ProjectHyperLinkChecker(this).CheckProject(project, true, false);

			// Reports come in link order: Ziel as PageNotFound after its deletion, then Ruhend as
			// PageInactive. Live is active and present, so it is not reported.
			Assert.Equal(new[] { goneLink + " PageNotFound", "oid://page/" + pages[2].ObjectID + " PageInactive" },
				_reported.Select(r => r.Text + " " + r.Description));
			Assert.All(_reported, r => Assert.Equal(article.ID, r.ArticleID));
			project.Close();
		}

		private static WebPage addPage(WebProject project, string name)
		{
			var page = project.PageManager.FactorNewPage();
			page.Name = name;
			// Each page goes after the highest position under the first project folder, so pages
			// keep their creation order.
			page.OrderPosition = project.PageManager.GetMaxChildPosition(project.PageManager.GetFirstProjectFolder()) + 1;
			page.Store();
			return page;
		}
	}
}
