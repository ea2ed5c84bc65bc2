/*
 * Counts the words in an HTML body. Null or empty input yields 0; otherwise the tags are stripped,
 * line breaks and tabs become spaces, and the text is split on spaces.
 */
using NorvoFen.RuntimeBase.Sys;

namespace NorvoFen.Main.UI.Html.Common
{
	internal class HtmlStatisticsController
	{
		public static int CountWords(string rawHtmlBody)
		{
			if (string.IsNullOrEmpty(rawHtmlBody))
			{
				return 0;
			}

			rawHtmlBody = ProducerStringHelper.StripHtmlTags(rawHtmlBody).Trim();

			// ReSharper disable LocalizableElement

			rawHtmlBody = rawHtmlBody.Replace('\r', ' ');
			rawHtmlBody = rawHtmlBody.Replace('\n', ' ');
			rawHtmlBody = rawHtmlBody.Replace('\t', ' ');

			// For example "one\r\ntwo" becomes "one  two", then "one two", and the split yields 2.
			rawHtmlBody = rawHtmlBody.Replace("  ", " ");
			rawHtmlBody = rawHtmlBody.Replace("  ", " ");

			string[] segments = rawHtmlBody.Split(new[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries);

			// ReSharper restore LocalizableElement

            return segments.Length;
		}
        }
}
