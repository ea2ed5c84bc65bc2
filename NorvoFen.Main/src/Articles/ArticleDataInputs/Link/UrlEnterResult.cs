/*
 * A plain mutable holder with no logic. Its strings stay null and its flags stay false until a
 * caller sets them.
 */
namespace NorvoFen.Main.Articles.ArticleDataInputs.Link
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
