/*
 * Returns the src addresses of all iframe elements in an HTML string. It returns null for empty
 * input, when no "<iframe" text is found, or when no complete iframe element up to "</iframe>"
 * matches.
 */
namespace NorvoFen.Main.Main.Previewing.InternalPreviewControl
{
	using System.Collections.Generic;
	using System.Text.RegularExpressions;
	using ZetaLongPaths;

	internal static class InlineFrameHelper
	{
		public static string[] ExtractIFrameUrls(string html)
		{
			if (string.IsNullOrEmpty(html))
			{
				return null;
			}

			bool containsInlineFrame = html.ContainsNoCase("<iframe");
			if (containsInlineFrame)
			{
				const RegexOptions regexOptions = RegexOptions.Singleline | RegexOptions.IgnoreCase;
				// Singleline lets an element span several lines. The lazy quantifiers keep each
				// match to one element. The src value is taken up to the first single or double
				// quote.
				const string pattern = "<iframe.*?src=['\"]([^'\"]+)['\"].*?>.*?</iframe>";
				MatchCollection iframeExpressionmatches = Regex.Matches(html, pattern, regexOptions);

				if (iframeExpressionmatches.Count > 0)
				{
					var collection = new List<string>();

					foreach (Match match in iframeExpressionmatches)
					{
						// For example, src="a.htm?x=1&amp;y=2/" is added as "a.htm?x=1&amp;y=2",
						// followed by "a.htm?x=1&y=2". Duplicates across elements are kept.
						string url = match.Groups[1].Value.TrimEnd('/', '\\', ' ', '\t', '\r', '\n');
						string replaced = url.Replace("&amp;", "&");

						collection.Add(url);
						if (replaced != url)
						{
							collection.Add(replaced);
						}
					}

					return collection.ToArray();
				}
				else
				{
					return null;
				}
			}
			else
			{
				return null;
			}
		}
	}
}
