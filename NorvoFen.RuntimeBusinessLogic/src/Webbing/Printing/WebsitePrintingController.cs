/*
 * Print writes one HTML document of the project's active pages into a new temporary folder, gets a
 * URL for it, and runs an external program from the configured folder that renders that URL into a
 * PDF in the same folder. MakeDocument builds that HTML: an optional cover, then one div per page
 * with a headline whose level and optional number follow the page's depth, and the page's articles
 * rendered from their templates. RunEngine checks for cancellation every half second while the
 * program runs, and throws when it fails or leaves no output file.
 */
namespace NorvoFen.RuntimeBusinessLogic.Webbing.Printing
{
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.Globalization;
	using System.IO;
	using System.Linq;
	using System.Text;
	using System.Web;
	using EltaTor.Logging;
	using NorvoFen.RuntimeBusinessLogic.Rendering.Engine;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Pages;
	using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;
	using ZetaLongPaths;

	/// <summary>
	/// Makes a PDF of the website: its pages (each with its title as a headline, in the order of the
	/// page tree) go into one document ("print.html"), which the printing module (a program in
	/// <see cref="WebsitePrintingInformation.PrintingEngineExeFolderPath"/>, called with the
	/// document's URL and the PDF's path) turns into the PDF.
	/// </summary>
	public class WebsitePrintingController
	{
		private readonly RenderEngineContext _context;

		public WebsitePrintingController(RenderEngineContext context)
		{
			_context = context;
		}

		public WebsitePrintingResult Print(WebsitePrintingInformation information)
		{
			var project = _context.WebProject;
			// Each call gets its own folder named by a new GUID, so two printings never share
			// print.html or the PDF.
			var folder = new ZlpDirectoryInfo(Path.Combine(Path.GetTempPath(), @"norvofen-printing", Guid.NewGuid().ToString(@"N"))).CheckCreate();

			information.Cancelable?.CheckThrowCancel(@"Dokument wird erstellt…");
			var documentFile = folder.CombineFile(@"print.html");
			File.WriteAllText(documentFile.FullName, MakeDocument(project, information), Encoding.UTF8);

			// With a mapper, the document is served under BaseUrl (default "/") plus "print.html";
			// without one, the program gets a file URI of the local path.
			var url = information.UrlMapper != null
				? information.UrlMapper.MapLocalFilePathToHttpUrl(documentFile.FullName, (information.BaseUrl ?? @"/") + documentFile.Name)
				: new Uri(documentFile.FullName).AbsoluteUri;

			// The PDF is named after the given title, else the project's title.
			var pdfFile = folder.CombineFile(makeFileName(information.Title ?? project.SettingsGeneral.Title) + @".pdf");

			information.Cancelable?.CheckThrowCancel(@"PDF wird erstellt…");
			// The callback only checks for cancellation; if it throws, RunEngine kills the process
			// and throws on.
			RunEngine(information.PrintingEngineExeFolderPath, url, pdfFile, () => information.Cancelable?.CheckThrowCancel(null));

			return new WebsitePrintingResult(pdfFile);
		}

		/// <summary>The document of the pages to print, as one HTML page.</summary>
		public static string MakeDocument(WebProject project, WebsitePrintingInformation information)
		{
			// Without PrintWholeWebsite, only the first page of the deep walk is printed.
			var pages = information.PrintWholeWebsite
				? project.PageManager.GetAllPagesDeep(PageActiveMode.ActiveOnly, PageDirtyMode.All, null).ToList()
				: project.PageManager.GetAllPagesDeep(PageActiveMode.ActiveOnly, PageDirtyMode.All, null).Take(1).ToList();

			var html = new StringBuilder();
			html.AppendLine(@"<!DOCTYPE html>");
			html.AppendLine(@"<html><head><meta charset=""utf-8"" /><title>" + HttpUtility.HtmlEncode(information.Title) + @"</title>");
			html.AppendLine(@"<style type=""text/css"">.page-break { page-break-before: always; } .cover { text-align: center; padding-top: 30%; }</style>");
			html.AppendLine(@"</head><body>");

			if (information.InsertCoverPage)
			{
				html.AppendLine(@"<div class=""cover""><h1>" + HttpUtility.HtmlEncode(information.Title) + @"</h1><h2>" + HttpUtility.HtmlEncode(information.Subtitle) + @"</h2></div>");
			}

			var numbers = new List<int>();
			// The first page div gets no page break unless a cover comes before it, so the PDF
			// does not start with an empty sheet.
			var first = !information.InsertCoverPage;
			foreach (var page in pages)
			{
				// numbers keeps one counter per depth: deeper counters are dropped when a higher
				// page follows, and missing ones start at 0. Pages at depths 0, 1, 1, 0 give 1,
				// 1.1, 1.2, 2.
				var depth = getDepth(page);
				while (numbers.Count > depth + 1) numbers.RemoveAt(numbers.Count - 1);
				while (numbers.Count < depth + 1) numbers.Add(0);
				numbers[depth]++;

				// Start level (at least 1) plus depth, capped at 6: start 2 at depth 5 gives h6,
				// not h7.
				var level = Math.Min(6, Math.Max(1, information.HeadlineStartsAtLevel) + depth);
				var number = information.EnumerateHeadlines ? string.Join(@".", numbers.Select(n => n.ToString(CultureInfo.InvariantCulture))) + @" " : string.Empty;

				html.AppendLine(@"<div class=""page" + (information.InsertPageBreaks && !first ? @" page-break" : string.Empty) + @""">");
				html.AppendLine($@"<h{level}>{HttpUtility.HtmlEncode(number + page.TitleOrName)}</h{level}>");
				// Articles are grouped by area, then by their order within it.
				foreach (var article in project.ArticleManager.GetArticles(page, true).OrderBy(a => a.AreaName).ThenBy(a => a.OrderPosition))
				{
					html.AppendLine(RenderEngine.RenderArticleFromTemplate(article));
				}
				html.AppendLine(@"</div>");
				first = false;
			}

			html.AppendLine(@"</body></html>");
			return html.ToString();
		}

		/// <summary>
		/// Counts the ancestors below the project folder; a top page has depth 0.
		/// </summary>
		private static int getDepth(WebPage page)
		{
			var depth = 0;
			for (var p = page.ParentPage; p != null && !p.IsProjectFolder; p = p.ParentPage) depth++;
			return depth;
		}

		/// <summary>
		/// Runs the printing module of the folder, which draws the page at the address into the file (a PDF or a
		/// picture, by its extension). <paramref name="whileRunning"/> is called twice a second until it ends; what it
		/// throws ends the module and is thrown on.
		/// </summary>
		internal static void RunEngine(ZlpDirectoryInfo folder, string url, ZlpFileInfo outputFile, Action whileRunning)
		{
			var engine = findEngine(folder);
			LogCentral.Current.Info($"[Printing] Running '{engine}' for '{url}' to '{outputFile.FullName}'.");
			// The program gets the URL and the output path, each in double quotes.
			using (var process = Process.Start(new ProcessStartInfo(engine, $"\"{url}\" \"{outputFile.FullName}\"")
			{
				UseShellExecute = false,
				CreateNoWindow = true
			}))
			{
				// WaitForExit(500) returns false every half second while the program runs.
				while (!process.WaitForExit(500))
				{
					try
					{
						whileRunning();
					}
					catch
					{
						process.Kill();
						throw;
					}
				}

				// Success needs exit code 0 and an existing output file.
				if (process.ExitCode != 0 || !outputFile.Exists)
				{
					throw new InvalidOperationException($"Das Druckmodul wurde mit dem Code {process.ExitCode} beendet, ohne „{outputFile.FullName}“ zu erstellen.");
				}
			}
		}

		private static string findEngine(ZlpDirectoryInfo folder)
		{
			// The first file ending in ".exe" or without an extension is taken; a missing folder
			// or no such file throws.
			var engine = folder != null && folder.Exists
				? Directory.GetFiles(folder.FullName).FirstOrDefault(f => f.EndsWith(@".exe", StringComparison.OrdinalIgnoreCase) || string.IsNullOrEmpty(Path.GetExtension(f)))
				: null;
			if (engine == null)
			{
				throw new InvalidOperationException($"Das Druckmodul ist nicht installiert (kein Programm in „{folder?.FullName}“).");
			}
			return engine;
		}

		private static string makeFileName(string title)
		{
			// A blank title becomes "website"; invalid file-name characters become dashes.
			var name = string.IsNullOrWhiteSpace(title) ? @"website" : title.Trim();
			foreach (var c in Path.GetInvalidFileNameChars()) name = name.Replace(c, '-');
			return name;
		}
	}
}
