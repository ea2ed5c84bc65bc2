namespace NorvoFen.RuntimeBusinessLogic.Webbing.LinkChecking.Persisting
{
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;
	using ZetaLongPaths;

	/// <summary>
	/// The answer to one checked link; 0 when no answer came.
	/// </summary>
	public sealed class LinkCheckResult
	{
		public string Url { get; set; }

		public int StatusCode { get; set; }

		public string Error { get; set; }

		public bool IsBad => StatusCode == 0 || StatusCode >= 400;
	}

	/// <summary>
	/// The bad links of the last check of a project, kept in its folder ("linkcheck-bad.txt", one
	/// "status TAB url" a line) for the main program's link check dialog.
	/// </summary>
	public static class LinkCheckResultStorage
	{
		public const string FileName = @"linkcheck-bad.txt";

		public static void StoreBadLinks(ZlpDirectoryInfo projectFolder, IEnumerable<LinkCheckResult> results)
		{
			File.WriteAllLines(projectFolder.CombineFile(FileName).FullName,
				results.Where(r => r.IsBad).Select(r => r.StatusCode + "\t" + r.Url));
		}
	}
}
