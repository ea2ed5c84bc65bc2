namespace NorvoFen.RuntimeBusinessLogic.Rendering.Engine
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;
	using System.Text;
	using System.Web;
	using EltaTor.Common;
	using EltaTor.Common.IO.Compression;
	using EltaTor.Logging;
	using NorvoFen.RuntimeBusinessLogic.BuildPublish;
	using NorvoFen.RuntimeBusinessLogic.BuildPublish.Build;
	using NorvoFen.RuntimeBusinessLogic.BuildPublish.Publish;
	using NorvoFen.RuntimeBusinessLogic.Gui;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Sitemaps;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Supplemental;
	using NorvoFen.RuntimeBusinessLogic.Shop.Rendering;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Dependencies;
	using NorvoFen.RuntimeBusinessLogic.Webbing.PageContent.Articles.Core;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using NUglify;
	using NUglify.Html;
	using ZetaLongPaths;

	/// <summary>
	/// Builds the website: writes each page (from its layout's page template, see
	/// <see cref="RenderPageFromTemplate"/>; a project without one gets its title and the texts of its articles; a page with an Umleitung sends the visitor on to its target) of <see cref="BuildParameterInfo.PagesToBuild"/> (and of
	/// <see cref="RenderEngineParameterInfo.PageIDs"/>) as an HTML file into the project's output folder (the preview
	/// into its own, <see cref="GetFolderPath"/>) and marks it as built (a page built for the preview stays to be built for the website), and copies the files of <see cref="RenderEngineParameterInfo.JobsToCopy"/> (with the data files of a
	/// switched-on shop, see <see cref="ShopGenerator"/>) and the sitemap (<see cref="SitemapHelper"/>). A page is its title and the text of
	/// its active articles, area by area.
	/// </summary>
	public partial class RenderEngine
	{
		public const string OutputFolderName = @"output";

		private readonly RenderEngineContext _context;

		public RenderEngine(RenderEngineContext context)
		{
			_context = context;
		}

		/// <summary>The folder the build writes the website to ("&lt;project folder&gt;/output").</summary>
		public static ZlpDirectoryInfo GetOutputFolderPath(WebProject project)
		{
			return new ZlpDirectoryInfo(ZlpPathHelper.Combine(project.BaseFolderPath.FullName, OutputFolderName));
		}

		/// <summary>The folder a build of the flavor writes to: the preview's own folder for the preview, else the output folder.</summary>
		public static ZlpDirectoryInfo GetFolderPath(WebProject project, StoreInformation storeInformation)
		{
			return storeInformation?.OutputFlavor == OutputFlavor.Preview ? project.SettingsOutput.GetPreviewBaseFolder() : GetOutputFolderPath(project);
		}

		/// <summary>
		/// The page's file below the output folder: its folder name and file name (with its file type,
		/// "html" when none is set); the first page of the project is "index.html" unless it names a file.
		/// </summary>
		public static string GetPageFileRelativePath(WebPage page)
		{
			string fileName;
			if (!string.IsNullOrEmpty(page.FileName))
			{
				fileName = page.FileName + @"." + (string.IsNullOrEmpty(page.FileType) ? @"html" : page.FileType);
			}
			else if (isStartPage(page))
			{
				fileName = @"index.html";
			}
			else
			{
				fileName = string.Concat(page.NameOrTitle.Select(c => char.IsLetterOrDigit(c) ? char.ToLowerInvariant(c) : '-')) + @"-" + page.ID + @".html";
			}

			return string.IsNullOrEmpty(page.FolderName) ? fileName : ZlpPathHelper.Combine(page.FolderName, fileName);
		}

		private static bool isStartPage(WebPage page)
		{
			var manager = page.PageManager;
			var first = manager.GetPageChildPages(manager.GetFirstProjectFolder(), PageActiveMode.ActiveOnly, PageVisibleMode.All).FirstOrDefault();
			return first != null && first.ID == page.ID;
		}

		/// <summary>Tells which files the build wrote, so that a publishing after it can send them.</summary>
		public event EventHandler<PublishJobsAddedEventArgs> PublishJobsAdded;

		public void Process(BuildParameterInfo parameters)
		{
			var project = parameters.WebProject;
			var gui = _context.Gui;
			_context.ShopValidation?.Invoke();

			var isPreview = parameters.StoreInformation?.OutputFlavor == OutputFlavor.Preview;
			var output = GetFolderPath(project, parameters.StoreInformation);
			output.Create();
			var written = new List<string>();

			var pages = parameters.PagesToBuild.ToList();
			var pageIDs = parameters.PageIDs.Concat(parameters.PageID == null ? new int[0] : new[] { parameters.PageID.Value });
			foreach (var pageID in pageIDs.Where(id => pages.All(p => p.ID != id)))
			{
				var page = project.PageManager.GetPageByID(pageID);
				if (page != null) pages.Add(page);
			}

			if (gui != null) gui.PageCount = pages.Count;
			foreach (var page in pages)
			{
				gui?.CheckAsyncStopProcessing();
				gui?.SetProgressText(page.TitleOrName);

				var relativePath = GetPageFileRelativePath(page);
				var file = new ZlpFileInfo(ZlpPathHelper.Combine(output.FullName, relativePath));
				file.Directory.Create();
				UnicodeString.WriteTextFile(file, compress(project, page.HasUrl ? renderForwarder(project, page) : RenderPageFromTemplate(project, page) ?? renderPage(project, page)),
					Encoding.GetEncoding(project.SettingsGeneral.RawWrittenTextFileEncoding), project.SettingsGeneral.WriteTextFilesWithBomIfApplicable, UnicodeString.HtmlCharSetChange.Change);
				project.PageManager.StorePageBuildState(page, PageBuildState.NoBuildRequired,
					isPreview ? parameters.StoreInformation : new StoreInformation(OutputFlavor.Output));
				written.Add(relativePath.Replace('\\', '/'));

				LogCentral.Current.Info($"Built page '{page.TitleOrName}' to '{file.FullName}'.");
				gui?.IncPage();
			}

			if (!isPreview)
			{
				// A page not part of the website (set not to publish, or below such a page) has no file in the output: one built while it was part of it goes.
				var all = project.PageManager.GetAllPagesDeep(PageActiveMode.All, PageDirtyMode.All, StoreInformation.All);
				var websitePages = all.Where(new WebDependencyManager(project).IsPageReachable).ToList();
				var website = new HashSet<string>(websitePages.Select(GetPageFileRelativePath));
				foreach (var relative in all.Select(GetPageFileRelativePath).Where(f => !website.Contains(f)))
				{
					ZlpIOHelper.DeleteFile(ZlpPathHelper.Combine(output.FullName, relative));
				}

				// The sitemap of the website's pages as the project's option selects them, written when it changed.
				var sitemap = SitemapHelper.GetSitemapXml(project, websitePages);
				var sitemapFile = new ZlpFileInfo(ZlpPathHelper.Combine(output.FullName, SitemapHelper.FileName));
				if (sitemap != null && (!sitemapFile.Exists || File.ReadAllText(sitemapFile.FullName) != sitemap))
				{
					File.WriteAllText(sitemapFile.FullName, sitemap);
					written.Add(SitemapHelper.FileName);
				}
			}

			if (parameters.WantProcessCopyJobs)
			{
				new ShopGenerator(new MySimplyShopDummyRenderingCentral(project.CreateShopContext(), OutputFlavor.Output), OutputFlavor.Output, parameters).CheckGenerate(parameters.IsRebuild);
				foreach (var job in parameters.JobsToCopy)
				{
					gui?.CheckAsyncStopProcessing();
					if (!File.Exists(job.RelativePath1))
					{
						gui?.LogWarning($"The file '{job.RelativePath1}' to copy to '{job.RelativePath2}' is missing.");
						continue;
					}

					var destination = new ZlpFileInfo(ZlpPathHelper.Combine(output.FullName, job.RelativePath2));
					destination.Directory.Create();
					File.Copy(job.RelativePath1, destination.FullName, true);
					job.Delete();
					written.Add(job.RelativePath2);
				}
			}

			if (written.Count > 0)
			{
				var publishParameters = new PublishParameterInfo(project, parameters.StoreInformation);
				PublishJobsAdded?.Invoke(this, new PublishJobsAddedEventArgs(written.Distinct().Select(publishParameters.MakeJob)));
			}

			gui?.SetCompleteProgressText($"{pages.Count} Seite(n) erstellt.");
		}

		/// <summary>The page's HTML with its white space and comments taken out when the project's settings say so (its inline CSS and JavaScript as theirs say).</summary>
		private static string compress(WebProject project, string html)
		{
			var settings = project.SettingsGeneral;
			return !settings.CompressHtmlFiles ? html : Uglify.Html(html, new HtmlSettings
			{
				RemoveOptionalTags = false, RemoveAttributeQuotes = false,
				MinifyCss = settings.CompressCssInline, MinifyCssAttributes = settings.CompressCssInline, MinifyJs = settings.CompressJavaScriptInline
			}).Code;
		}

		/// <summary>An article as it stands on its page: its text (the objects it names as their addresses) in an element named by its anchor.</summary>
		public static string RenderArticleHtml(WebArticle article)
		{
			return articleBoxStart(article) + Environment.NewLine +
			       getArticleValue(article, @"text", article.Page == null ? string.Empty : getPathToRoot(article.Page)) + Environment.NewLine +
			       @"</div>";
		}

		/// <summary>The opening tag of an article's box: its anchor, with the CSS class and inline CSS given under "Mehr".</summary>
		private static string articleBoxStart(WebArticle article)
		{
			return @"<div id=""" + RenderingHelper.MakeAnchor(article) + @"""" +
			       (string.IsNullOrEmpty(article.CssClass) ? string.Empty : @" class=""" + HttpUtility.HtmlAttributeEncode(article.CssClass) + @"""") +
			       (string.IsNullOrEmpty(article.InlineCss) ? string.Empty : @" style=""" + HttpUtility.HtmlAttributeEncode(article.InlineCss) + @"""") + @">";
		}

		/// <summary>An area's articles in the order the column view shows them: by their container's, row's and column's position, then by their own.</summary>
		private static IEnumerable<WebArticle> orderAsShown(IEnumerable<WebArticle> articles)
		{
			return articles.OrderBy(a => (a.Container?.OrderPosition ?? -1, a.ContainerID, a.Paragraph?.OrderPosition ?? -1, a.ParagraphID,
				a.ParagraphColumn?.OrderPosition ?? -1, a.ParagraphColumnID, a.OrderPosition));
		}

		/// <summary>The file of a page with an Umleitung: it sends the visitor on to the page's target, which its menu entry links.</summary>
		private static string renderForwarder(WebProject project, WebPage page)
		{
			var toRoot = getPathToRoot(page);
			return @"<!DOCTYPE html>" + Environment.NewLine + @"<html>" + Environment.NewLine +
			       @"<head><meta charset=""utf-8"" /><meta http-equiv=""refresh"" content=""0; url=" + HttpUtility.HtmlAttributeEncode(resolveObjectIDs(project, page.TargetUrl, toRoot)) + @""" />" +
			       @"<title>" + HttpUtility.HtmlEncode(page.TitleOrName) + @"</title></head>" + Environment.NewLine +
			       @"<body>" + pageLink(project, page, toRoot) + @"</body>" + Environment.NewLine + @"</html>" + Environment.NewLine;
		}

		internal static string renderPage(WebProject project, WebPage page)
		{
			var html = new StringBuilder();
			html.AppendLine(@"<!DOCTYPE html>");
			html.AppendLine(@"<html>");
			html.AppendLine(@"<head><meta charset=""utf-8"" /><title>" + HttpUtility.HtmlEncode(page.TitleOrName) + @"</title></head>");
			html.AppendLine(@"<body>");
			html.AppendLine(@"<h1>" + HttpUtility.HtmlEncode(page.TitleOrName) + @"</h1>");
			foreach (var area in project.ArticleManager.GetArticles(page, true).GroupBy(a => a.AreaName))
			{
				html.AppendLine(@"<div class=""" + HttpUtility.HtmlAttributeEncode(area.Key) + @""">");
				foreach (var article in orderAsShown(area))
				{
					html.AppendLine(RenderArticleHtml(article));
				}
				html.AppendLine(@"</div>");
			}
			html.AppendLine(@"</body>");
			html.AppendLine(@"</html>");
			return html.ToString();
		}
	}
}
