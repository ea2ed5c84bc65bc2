/*
 * Reads the software name from a page's generator or creator meta tag with regular expressions,
 * and adds the case-insensitive substring and pattern tests the detector uses. Name lookups return
 * lowercase text or an empty string, never null.
 */
using System;
using System.Text.RegularExpressions;

namespace ObriZo.ContentDetectionShared
{
	/// <summary>
	/// HTML methods and extensions for generator and creator meta tags.
	/// </summary>
	internal static class HtmlMetaGeneratorTools
	{
		/// <summary>
		/// Retrieves the html meta generator tag. Returns String.Empty if no generator tag could be found.
		/// </summary>
		/// <param name="html"></param>
		/// <returns></returns>
		public static string GetGeneratorTag(string html)
		{
			if (String.IsNullOrEmpty(html))
			{
				return (String.Empty);
			}
			// Without RegexOptions.Singleline the dot stops at line breaks, so a tag spread over
			// several lines is not found; the whole tag text is returned.
			Match match = Regex.Match(html, "<meta.*?name=[\"']generator[\"'].*?>", RegexOptions.IgnoreCase);
			if (!match.Success)
			{
				return (String.Empty);
			}
			return (match.Value);
		}

		/// <summary>
		/// Retrieves the html meta generator content name or the html meta creator content
		/// name depending on parameter <paramref name="useGenerator"/>. Both generator and
		/// creator do provide the name of the software engine that generated the website, the
		/// documents, etc.
		/// </summary>
		/// <param name="html"></param>
		/// <param name="useGenerator"></param>
		/// <returns></returns>
		public static string GetGeneratorOrCreatorName(string html, bool useGenerator)
		{
			if (String.IsNullOrEmpty(html))
			{
				return (String.Empty);
			}
			if (!useGenerator)
			{
				return (getCreatorName(html));
			}
			return (getGeneratorName(html));
		}

		private static string getGeneratorName(string html)
		{
			if (String.IsNullOrEmpty(html))
			{
				return (String.Empty);
			}
			// Note: CMS type expected is within generator content name, such as for example "Contao Open Source CMS".
			Match match = Regex.Match(html, "<meta.*?name=[\"']generator[\"'].*?content=[\"']([^\"']+)[\"'].*?>", RegexOptions.IgnoreCase);
			// The pattern needs name before content. Example: <meta name="generator"
			// content="Contao Open Source CMS"> gives "contao open source cms"; with content first
			// the result is empty. The value ends at the first quote of either kind.
			string generatorName = (match.Success ? match.Groups[1].Value : String.Empty);
			return (generatorName.ToLowerInvariant());
		}

		private static string getCreatorName(string html)
		{
			if (String.IsNullOrEmpty(html))
			{
				return (String.Empty);
			}
			// Note: CMS type expected is within creator content name, such as for example "Joomla! - the dynamic portal engine and content management system".
			Match match = Regex.Match(html, "<meta.*?name=[\"']creator[\"'].*?content=[\"']([^\"']+)[\"'].*?>", RegexOptions.IgnoreCase);
			string generatorName = (match.Success ? match.Groups[1].Value : String.Empty);
			return (generatorName.ToLowerInvariant());
		}

		public static bool ContainsCi(this string s, string value)
		{
			// Null or empty on either side gives false; the comparison ignores case under the
			// invariant culture.
			return (!String.IsNullOrEmpty(s) && !String.IsNullOrEmpty(value) && (s.IndexOf(value, StringComparison.InvariantCultureIgnoreCase) >= 0));
		}

		public static bool ContainsRx(this string s, string value, RegexOptions options = RegexOptions.IgnoreCase)
		{
			// value is a regular expression, not literal text, and case is ignored unless other
			// options are passed.
			return (!String.IsNullOrEmpty(s) && !String.IsNullOrEmpty(value) && Regex.IsMatch(s, value, options));
		}
	}
}
