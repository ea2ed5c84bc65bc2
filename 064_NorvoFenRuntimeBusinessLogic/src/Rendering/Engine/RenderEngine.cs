namespace NorvoFen.RuntimeBusinessLogic.Rendering.Engine
{
	using System.IO;
	using System.Linq;
	using System.Text;
	using System.Web;
	using EltaTor.Common;
	using EltaTor.Logging;
	using NorvoFen.RuntimeBusinessLogic.BuildPublish.Build;
	using NorvoFen.RuntimeBusinessLogic.Gui;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Flavoring;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using ZetaLongPaths;

	/// <summary>
	/// Builds the website: writes each page of <see cref="BuildParameterInfo.PagesToBuild"/> as an HTML
	/// file into the project's output folder and marks it as built. A page is its title and the text of
	/// its active articles, area by area.
	/// </summary>
	public class RenderEngine
	{
		private const string OutputFolderName = @"output";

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

		public void Process(BuildParameterInfo parameters)
		{
			var project = parameters.WebProject;
			var gui = _context.Gui;
			_context.ShopValidation?.Invoke();

			var output = GetOutputFolderPath(project);
			output.Create();

			if (gui != null) gui.PageCount = parameters.PagesToBuild.Count;
			foreach (var page in parameters.PagesToBuild)
			{
				gui?.CheckAsyncStopProcessing();
				gui?.SetProgressText(page.TitleOrName);

				var file = new ZlpFileInfo(ZlpPathHelper.Combine(output.FullName, GetPageFileRelativePath(page)));
				file.Directory.Create();
				File.WriteAllText(file.FullName, renderPage(project, page), Encoding.UTF8);
				project.PageManager.StorePageBuildState(page, PageBuildState.NoBuildRequired, new StoreInformation(OutputFlavor.Output));

				LogCentral.Current.Info($"Built page '{page.TitleOrName}' to '{file.FullName}'.");
				gui?.IncPage();
			}

			gui?.SetCompleteProgressText($"{parameters.PagesToBuild.Count} page(s) built.");
		}

		private static string renderPage(WebProject project, WebPage page)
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
				foreach (var article in area.OrderBy(a => a.OrderPosition))
				{
					html.AppendLine(article.Values.TryGetValue(@"text", out var text) ? ConvertHelper.ToString(text, string.Empty) : string.Empty);
				}
				html.AppendLine(@"</div>");
			}
			html.AppendLine(@"</body>");
			html.AppendLine(@"</html>");
			return html.ToString();
		}
	}
}
