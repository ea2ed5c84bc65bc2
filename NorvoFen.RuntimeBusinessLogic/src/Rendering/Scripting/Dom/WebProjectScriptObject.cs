namespace NorvoFen.RuntimeBusinessLogic.Rendering.Scripting.Dom
{
	using System.Text.RegularExpressions;
	using System.Web;

	/// <summary>The project as the page scripts see it ("project.…").</summary>
	public static class WebProjectScriptObject
	{
		/// <summary>
		/// The text in the format asked for: "plain" without its HTML (tags removed, entities
		/// decoded), "html" as it is, anything else HTML-encoded.
		/// </summary>
		// ReSharper disable once InconsistentNaming
		public static string getFormatted(string text, string format)
		{
			if (string.IsNullOrEmpty(text)) return string.Empty;
			switch ((format ?? string.Empty).ToLowerInvariant())
			{
				case @"plain":
					return HttpUtility.HtmlDecode(Regex.Replace(text, @"<[^>]*>", string.Empty)).Trim();
				case @"html":
					return text;
				default:
					return HttpUtility.HtmlEncode(text);
			}
		}
	}
}
