namespace NorvoFen.RuntimeBusinessLogic.Webbing.LinkChecking
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.Linq;
	using NorvoFen.CommonInterfaces;
	using NorvoFen.RuntimeBusinessLogic.Webbing.LinkChecking.Persisting;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>
	/// Checks the links in the articles of a project: links to the project's own website are the
	/// internal ones, all other absolute links the external ones. Each broken link is reported
	/// (<see cref="ILinkCheckerEnvironment.ReportProgress"/>) with its article; the broken links of
	/// the run are kept in the project folder (<see cref="LinkCheckingPersistanceManager"/>).
	/// </summary>
	public sealed class ProjectHyperLinkChecker
	{
		private readonly ILinkCheckerEnvironment _environment;

		public ProjectHyperLinkChecker(ILinkCheckerEnvironment environment)
		{
			_environment = environment;
		}

		public LinkCheckingProcessResult CheckProject(WebProject project, bool checkInternalHyperLinks, bool checkExternalHyperLinks)
		{
			var result = new LinkCheckingProcessResult();
			var persistance = new LinkCheckingPersistanceManager(project.BaseFolderPath);
			var data = new LinkCheckingPersistanceData();
			var ownHost = getHost(project.SettingsGeneral.WwwAddress);

			var articles = project.PageManager.GetAllPagesDeep(PageActiveMode.All, PageDirtyMode.All, null)
				.SelectMany(p => project.ArticleManager.GetArticles(p, false))
				.ToList();

			var checker = new HyperLinkChecker(new QuietEnvironment(_environment));
			var checkedUrls = new Dictionary<string, LinkCheckResult>(StringComparer.OrdinalIgnoreCase);
			for (var i = 0; i < articles.Count; i++)
			{
				var article = articles[i];
				_environment.Cancelable?.CheckThrowCancel();
				_environment.ReportProgressSimple(string.Format(CultureInfo.CurrentCulture, @"{0} ({1}/{2})", article.Name, i + 1, articles.Count));

				var texts = article.Values.Values.OfType<string>();
				foreach (var url in HyperLinkChecker.ExtractLinks(texts))
				{
					var isInternal = ownHost != null && string.Equals(getHost(url), ownHost, StringComparison.OrdinalIgnoreCase);
					if (isInternal ? !checkInternalHyperLinks : !checkExternalHyperLinks)
					{
						continue;
					}

					if (!checkedUrls.TryGetValue(url, out var linkResult))
					{
						linkResult = checker.Check(new[] { url }).Single();
						checkedUrls[url] = linkResult;
						result.CheckedLinkCount++;
					}

					if (linkResult.IsBad)
					{
						var info = new ProgressInfo
						{
							Text = url,
							ArticleID = article.ID,
							Description = linkResult.StatusCode == 0 ? linkResult.Error : string.Format(CultureInfo.InvariantCulture, @"HTTP {0}", linkResult.StatusCode)
						};
						data.LastScanResults.Add(info);
						persistance.Store(data);
						_environment.ReportProgress(info);
					}
				}
			}

			data.IsCompleted = true;
			persistance.Store(data);
			result.BrokenLinkCount = data.LastScanResults.Count;
			return result;
		}

		private static string getHost(string address)
		{
			if (string.IsNullOrWhiteSpace(address))
			{
				return null;
			}

			var text = address.Contains(@"://") ? address : @"http://" + address;
			return Uri.TryCreate(text, UriKind.Absolute, out var uri) ? stripWww(uri.Host) : null;
		}

		private static string stripWww(string host)
		{
			return host.StartsWith(@"www.", StringComparison.OrdinalIgnoreCase) ? host.Substring(4) : host;
		}

		/// <summary>Hands the single link checks the environment's cancel and proxy, without their per-link progress.</summary>
		private sealed class QuietEnvironment : ILinkCheckerEnvironment
		{
			private readonly ILinkCheckerEnvironment _inner;

			public QuietEnvironment(ILinkCheckerEnvironment inner)
			{
				_inner = inner;
			}

			public EltaTor.Common.IO.Cancelable Cancelable => _inner.Cancelable;

			public void DoProxyProtect(Action<System.Net.IWebProxy> methodToProtect) => _inner.DoProxyProtect(methodToProtect);

			public void ReportProgress(ProgressInfo progressInfo)
			{
			}

			public void ReportProgressSimple(string text) => _inner.ReportProgressSimple(text);
		}
	}
}
