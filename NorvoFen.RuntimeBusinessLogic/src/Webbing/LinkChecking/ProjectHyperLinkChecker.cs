namespace NorvoFen.RuntimeBusinessLogic.Webbing.LinkChecking
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.Linq;
	using System.Text.RegularExpressions;
	using NorvoFen.CommonInterfaces;
	using NorvoFen.RuntimeBusinessLogic.Webbing.LinkChecking.Persisting;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Common;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

	/// <summary>
	/// Checks the links in the articles of a project: links to the project's own objects
	/// ("oid://page/…"; a missing or inactive one is broken) and to its own website are the
	/// internal ones, all other absolute links the external ones. Each broken link is reported
	/// (<see cref="ILinkCheckerEnvironment.ReportProgress"/>) with its article; the broken links of
	/// the run are kept in the project folder (<see cref="LinkCheckingPersistanceManager"/>).
	/// </summary>
	public sealed class ProjectHyperLinkChecker
	{
		/// <summary>A link to an object of the project: "oid://{kind}/{ObjectID}", in a template "oid://{template}.page/{ObjectID}".</summary>
		private static readonly Regex ObjectLinkRegex = new Regex(@"\boid://(?:([^\./]+?)\.)?(\w+?)/([\w/$ÖÄÜöäüß\.\{\}\-]+)", RegexOptions.Compiled);

		private readonly ILinkCheckerEnvironment _environment;
		private readonly Func<InternalLinkFailure, string, string, string> _describeInternalLink;

		/// <param name="describeInternalLink">Words a broken link to an object of the project (failure, object ID, template name); without it the failure's name is the description.</param>
		public ProjectHyperLinkChecker(ILinkCheckerEnvironment environment, Func<InternalLinkFailure, string, string, string> describeInternalLink = null)
		{
			_environment = environment;
			_describeInternalLink = describeInternalLink;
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

				var texts = article.Values.Values.OfType<string>().ToList();
				if (checkInternalHyperLinks)
				{
					foreach (var match in texts.SelectMany(t => ObjectLinkRegex.Matches(t).Cast<Match>()))
					{
						result.CheckedLinkCount++;
						var failure = checkObjectLink(project, match);
						if (failure != null)
						{
							var templateName = match.Groups[1].Success ? match.Groups[1].Value : null;
							report(data, persistance, article.ID, match.Value,
								_describeInternalLink?.Invoke(failure.Value, match.Groups[3].Value, templateName) ?? failure.ToString());
						}
					}
				}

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
						report(data, persistance, article.ID, url,
							linkResult.StatusCode == 0 ? linkResult.Error : string.Format(CultureInfo.InvariantCulture, @"HTTP {0}", linkResult.StatusCode));
					}
				}
			}

			data.IsCompleted = true;
			persistance.Store(data);
			result.BrokenLinkCount = data.LastScanResults.Count;
			return result;
		}

		/// <summary>A broken link is kept with its article and reported.</summary>
		private void report(LinkCheckingPersistanceData data, LinkCheckingPersistanceManager persistance, int articleID, string text, string description)
		{
			var info = new ProgressInfo { Text = text, ArticleID = articleID, Description = description };
			data.LastScanResults.Add(info);
			persistance.Store(data);
			_environment.ReportProgress(info);
		}

		/// <summary>Why a link to an object of the project is broken: its target is missing or inactive; null when it is fine. In a template only page links are looked up.</summary>
		private static InternalLinkFailure? checkObjectLink(WebProject project, Match match)
		{
			var inTemplate = match.Groups[1].Success;
			var objectID = match.Groups[3].Value;
			switch (match.Groups[2].Value.ToLowerInvariant())
			{
				case @"page":
					var page = project.PageManager.GetPageByObjectID(objectID);
					if (page == null)
					{
						return inTemplate ? InternalLinkFailure.TemplatePageNotFound : InternalLinkFailure.PageNotFound;
					}
					return WebPageManager.IsPageActive(page) ? null : inTemplate ? InternalLinkFailure.TemplatePageInactive : InternalLinkFailure.PageInactive;
				case @"image" when !inTemplate:
					return project.AssetManager.GetImageAssetByObjectID(objectID) == null ? InternalLinkFailure.ImageNotFound : null;
				case @"file" when !inTemplate:
					return project.AssetManager.GetFileAssetByObjectID(objectID) == null ? InternalLinkFailure.FileNotFound : null;
				case @"article" when !inTemplate:
					var article = project.ArticleManager.GetArticleByObjectID(objectID);
					if (article == null)
					{
						return InternalLinkFailure.ArticleNotFound;
					}
					return WebArticleManager.IsItemActive(article) ? null : InternalLinkFailure.ArticleInactive;
				default:
					return null;
			}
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
