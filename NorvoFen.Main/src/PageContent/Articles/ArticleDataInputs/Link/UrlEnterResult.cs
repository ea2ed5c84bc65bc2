/*
 * Holds the outcome of a URL entry: the URL, its link options, a display name and a flag for
 * closing without a URL.
 */
namespace NorvoFen.Main.PageContent.Articles.ArticleDataInputs.Link
{
	public sealed class UrlEnterResult
	{
		public string Url { get; set; }

		public string Target { get; set; }

		public bool NoFollow { get; set; }

		public bool NewWindow { get; set; }

		public string AdditionalHtmlAttributes { get; set; }

		public bool ClosedWithNoUrl { get; set; }

		public string VisualName { get; set; }
	}
}
