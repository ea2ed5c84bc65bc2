namespace NorvoFen.RuntimeBusinessLogic.Webbing.Printing
{
	using EltaTor.Common.IO;
	using EltaTor.Logging;
	using EltaTor.Tools.Miscellaneous;
	using NorvoFen.SuperSlimScriptingEngineProfiler.Helper;
	using ZetaLongPaths;

	/// <summary>What <see cref="WebsitePrintingController.Print"/> makes a PDF of, and how.</summary>
	public class WebsitePrintingInformation
	{
		/// <summary>All active pages of the project (else only its first page).</summary>
		public bool PrintWholeWebsite { get; set; }

		/// <summary>Each page starts on a new sheet.</summary>
		public bool InsertPageBreaks { get; set; }

		/// <summary>The page headlines are numbered ("1.2 Title").</summary>
		public bool EnumerateHeadlines { get; set; }

		/// <summary>The HTML headline level (1-6) of the top pages.</summary>
		public int HeadlineStartsAtLevel { get; set; } = 1;

		public string Title { get; set; }

		public string Subtitle { get; set; }

		/// <summary>A first sheet with <see cref="Title"/> and <see cref="Subtitle"/>.</summary>
		public bool InsertCoverPage { get; set; }

		public ProfilerInfos UseProfiler { get; set; }

		public LoggingInfos LoggingInfos { get; set; }

		/// <summary>The folder of the printing module (the program that turns the document into a PDF).</summary>
		public ZlpDirectoryInfo PrintingEngineExeFolderPath { get; set; }

		/// <summary>Asked before each step (and told its progress); cancels the printing.</summary>
		public Cancelable Cancelable { get; set; }

		/// <summary>The path under which the document is served ("/preview/").</summary>
		public string BaseUrl { get; set; }

		/// <summary>Serves the document's file and gives its URL.</summary>
		public ILocalFilePathToHttpUrlMapper UrlMapper { get; set; }
	}
}
