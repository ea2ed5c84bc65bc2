namespace NorvoFen.RuntimeGui.MiscTools
{
	using System;
	using System.Text;
	using System.Text.RegularExpressions;
	using System.Windows.Forms;

	/// <summary>
	/// Reads HTML from the clipboard. The clipboard's HTML format is a header of byte offsets
	/// (StartHTML, EndHTML, StartFragment, EndFragment) in front of an UTF-8 document.
	/// </summary>
	public static class HtmlClipboardHelper
	{
		/// <summary>The copied part of the HTML on the clipboard, or null when it holds none.</summary>
		public static string GetClipboardHtmlText()
		{
			return GetFragment(getClipboardHtml());
		}

		/// <summary>The content of the body of the HTML on the clipboard, or null when it holds none.</summary>
		public static string GetClipboardHtmlTextBody()
		{
			return GetBody(getClipboardHtml());
		}

		public static string GetFragment(string clipboardHtml)
		{
			if (string.IsNullOrEmpty(clipboardHtml)) return null;
			return cut(clipboardHtml, @"StartFragment", @"EndFragment") ?? GetBody(clipboardHtml);
		}

		public static string GetBody(string clipboardHtml)
		{
			if (string.IsNullOrEmpty(clipboardHtml)) return null;

			var html = cut(clipboardHtml, @"StartHTML", @"EndHTML") ?? clipboardHtml;
			var match = Regex.Match(html, @"<body[^>]*>(.*?)(</body\s*>|$)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
			return match.Success ? match.Groups[1].Value : cut(clipboardHtml, @"StartFragment", @"EndFragment") ?? html;
		}

		private static string cut(string clipboardHtml, string startName, string endName)
		{
			var start = headerValue(clipboardHtml, startName);
			var end = headerValue(clipboardHtml, endName);
			var bytes = Encoding.UTF8.GetBytes(clipboardHtml);
			if (start < 0 || end < start || end > bytes.Length) return null;

			return Encoding.UTF8.GetString(bytes, start, end - start);
		}

		private static int headerValue(string clipboardHtml, string name)
		{
			var match = Regex.Match(clipboardHtml, @"^" + name + @":\s*(-?\d+)", RegexOptions.Multiline);
			return match.Success ? int.Parse(match.Groups[1].Value) : -1;
		}

		private static string getClipboardHtml()
		{
			try
			{
				return Clipboard.ContainsText(TextDataFormat.Html) ? Clipboard.GetText(TextDataFormat.Html) : null;
			}
			catch (Exception)
			{
				// The clipboard is held by another program.
				return null;
			}
		}
	}
}
