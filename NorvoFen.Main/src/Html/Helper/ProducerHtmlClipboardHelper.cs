/*
 * Cleans HTML before it is pasted, in three regex passes applied in order. The first removes
 * Word-specific markup, the second removes the remaining comments, and the third strips every tag
 * outside an allow-list along with class and style attributes. Each pass replaces its matches with
 * empty text.
 */
using System.Linq;
using System.Text.RegularExpressions;

namespace NorvoFen.Main.Html.Helper
{
	public	static class ProducerHtmlClipboardHelper
	{
		#region Methods

		internal static string OnPrePasteText(string selectedText)
		{
			// First flip: Clean MS Word HTML
			selectedText = CleanMsWordHtml(selectedText);

			// Second flip: Remove HTML Comments
			selectedText = RemoveHtmlComments(selectedText);

			// Third flip: Remove all absolute style and class names
			selectedText = RemoveAbsoluteFormat(selectedText);

			return selectedText;
		}

		public static string RemoveHtmlComments(string html)
		{
			const	string	pattern = @"<!--.*?-->";
			// Singleline lets the dot match newlines, so multi-line comments go whole; the lazy
			// match stops at the first "-->".
			return Regex.Replace(html, pattern, string.Empty, RegexOptions.Singleline);
		}

		public	static	string	CleanMsWordHtml(string html)
		{
			// Null, empty and whitespace-only input is returned unchanged.
			if (string.IsNullOrWhiteSpace(html)) return html;

			string[] replacingRegularExpressions = {
			    @"<!--(\w|\W)+?-->",
			    @"<title>(\w|\W)+?</title>",
			    @"\s?class=\w+",
			    @"\s+style='[^']+'",
			    @"<(meta|link|/?o:|/?style|/?div|/?st\d|/?head|/?html|body|/?body|/?span|!\[)[^>]*?>",
			    @"(<[^>]+>)+&nbsp;(</\w+>)+",
			    @"\s+v:\w+=""[^""]+""",
			    @"(\n\r){2,}",
			};

		    // Each pattern works on the previous result, in array order; for example, span tags go
		    // but their inner text stays.
		    return replacingRegularExpressions.Aggregate(html, (current, s) => Regex.Replace(current, s, string.Empty, RegexOptions.IgnoreCase));
		}

		public	static	string	RemoveAbsoluteFormat(string html)
		{
			// strip down all non-relevant tags
			string tagsToSkip = GetRelativeHtmlTags("|");
			// A tag is removed unless its name, with or without a leading slash, is on the list;
			// for example, "<div><p>x</p></div>" becomes "<p>x</p>".
			string stripTagsPattern = string.Concat("<(?!/?\\b(?:", tagsToSkip, ")\\b)[^>]*>");
			html = Regex.Replace(html, stripTagsPattern, string.Empty, RegexOptions.IgnoreCase | RegexOptions.Singleline);

			string attributesToRemove =GetPasteHtmlTagAttributesToRemove("|");
			string[] patterns = attributesToRemove.Split('|');

			foreach (var pattern in patterns)
			{
				// Remove class & style attributes
				string stripAttributesPattern = string.Concat("(<[a-z]+[^>]+)\\b", pattern, "\\b\\s*=\\s*(?:\"[^\">]*\"|'[^'>]*'|[^'\"\\s>]*)\\s*([^>]*>)");
				html = Regex.Replace(html, stripAttributesPattern, "$1$2", RegexOptions.IgnoreCase | RegexOptions.Singleline);
			}
			return html;
		}

		private static string GetRelativeHtmlTags(string separator)
		{
			string tags = "a p br b i em u ul ol dl li strong cite abbr blockquote pre code big small dfn samp kbd var acronym s q strike img table caption thead tfoot tbody colgroup col tr th td";
			if (!string.IsNullOrEmpty(separator))
			{
				// For example, "a p br" with "|" becomes "a|p|br", ready for the regex
				// alternation.
				tags = tags.Replace(" ", separator);
			}
			return tags;
		}

		public static string GetPasteHtmlTagAttributesToRemove(string separator)
		{
			string tags = "style class";
			if (!string.IsNullOrEmpty(separator))
			{
				tags = tags.Replace(" ", separator);
			}
			return tags;
		}

		#endregion // Methods
	}
}
