namespace NorvoFen.RuntimeBase.Html
{
	using System;
	using System.Linq;
	using System.Net;
	using System.Text.RegularExpressions;
	using NorvoFen.RuntimeBase.Sys;

	public static class ProducerHtmlHelper
	{
		/// <summary>
		/// The text of an HTML fragment: line breaks where it breaks lines (br, ends of paragraphs,
		/// blocks, list items, rows), no tags, entities decoded, spaces collapsed; null for null.
		/// </summary>
		public static string ConvertHtmlToPlainText(string html)
		{
			if (string.IsNullOrEmpty(html))
			{
				return html;
			}

			var text = Regex.Replace(html, @"<\s*(script|style)[^>]*>.*?<\s*/\s*\1\s*>", string.Empty, RegexOptions.IgnoreCase | RegexOptions.Singleline);
			text = Regex.Replace(text, @"\s*(<\s*br\s*/?\s*>|<\s*/\s*(p|div|li|tr|h[1-6])\s*>)\s*", "\n", RegexOptions.IgnoreCase);
			text = WebUtility.HtmlDecode(ProducerStringHelper.StripHtmlTags(text));

			var lines = text.Split('\n').Select(l => Regex.Replace(l, @"\s+", @" ").Trim());
			return string.Join(Environment.NewLine, lines.Where(l => l.Length > 0));
		}
	}
}
