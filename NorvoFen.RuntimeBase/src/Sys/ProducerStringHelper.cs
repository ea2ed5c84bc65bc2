namespace NorvoFen.RuntimeBase.Sys
{
	using System;
	using System.Globalization;
	using System.Linq;
	using System.Text;
	using System.Text.RegularExpressions;

	/// <summary>
	/// String functions of the program: names for files, folders and object IDs that work on
	/// every web server, date formatting, small text helpers.
	/// </summary>
	public static class ProducerStringHelper
	{
		private const char Replacement = '_';

		/// <summary>
		/// A regular expression character class of the characters a generated file name consists of.
		/// </summary>
		public static string ValidFileNameCharactersGroup => GetValidFileNameCharactersGroup();

		public static string GetValidFileNameCharactersGroup(string additionalValidChars)
		{
			return GetValidFileNameCharactersGroup((additionalValidChars ?? string.Empty).ToCharArray());
		}

		public static string GetValidFileNameCharactersGroup(params char[] additionalValidChars)
		{
			var additional = additionalValidChars == null ? string.Empty : Regex.Escape(new string(additionalValidChars)).Replace("]", @"\]").Replace("-", @"\-");
			return @"[a-zA-Z0-9_\-\." + additional + "]";
		}

		/// <summary>The text, or the fallback when the text is null or empty.</summary>
		public static string IfNullOrEmpty(this string text, string fallback)
		{
			return string.IsNullOrEmpty(text) ? fallback : text;
		}

		/// <summary>The text without leading and trailing white space; null when nothing is left.</summary>
		public static string TrimIntelligent(this string text)
		{
			return string.IsNullOrWhiteSpace(text) ? null : text.Trim();
		}

		public static string FormatDateAndTime(this DateTime date)
		{
			return date.ToString("g", CultureInfo.CurrentCulture);
		}

		public static string FormatDateOnly(DateTime date)
		{
			return date.ToString("d", CultureInfo.CurrentCulture);
		}

		public static string MakeValidFileName(string name)
		{
			return MakeValidFileName(name, new ValidFileOrFolderNameParameters());
		}

		public static string MakeValidFileName(string name, char[] additionalValidChars, bool forceLowerCase)
		{
			return MakeValidFileName(name, new ValidFileOrFolderNameParameters { AdditionalValidChars = additionalValidChars, ForceLowerCase = forceLowerCase });
		}

		/// <summary>
		/// A file name of letters, digits, '_' and '.' (plus the additional valid characters):
		/// umlauts are written out (ä -> ae, ß -> ss), accents dropped, any other run of
		/// characters becomes one '_'.
		/// </summary>
		public static string MakeValidFileName(this string name, ValidFileOrFolderNameParameters parameters)
		{
			return makeValid(name, parameters ?? new ValidFileOrFolderNameParameters(), '.');
		}

		/// <summary>The text without any white space (e.g. a licence key typed with spaces or line breaks); null stays null.</summary>
		public static string RemoveWhitespace(this string text)
		{
			return text == null ? null : new string(text.Where(c => !char.IsWhiteSpace(c)).ToArray());
		}

		public static string MakeValidFolderName(this string name)
		{
			return MakeValidFolderName(name, null);
		}

		/// <summary>
		/// Like <see cref="MakeValidFileName(string, ValidFileOrFolderNameParameters)"/>, but a '.' is replaced too.
		/// </summary>
		public static string MakeValidFolderName(string name, ValidFileOrFolderNameParameters parameters)
		{
			return makeValid(name, parameters ?? new ValidFileOrFolderNameParameters(), null);
		}

		public static string MakeValidObjectID(string text)
		{
			return MakeValidObjectID(text, Replacement.ToString());
		}

		/// <summary>
		/// An object ID (letters, digits, '_') made of the text; other characters become the replacement.
		/// </summary>
		public static string MakeValidObjectID(this string text, string replacement)
		{
			if (string.IsNullOrEmpty(text)) return text;

			var sb = new StringBuilder();
			foreach (var c in transliterate(text))
			{
				if (isAsciiLetterOrDigit(c) || c == '_')
				{
					sb.Append(c);
				}
				else if (!string.IsNullOrEmpty(replacement) && !endsWith(sb, replacement))
				{
					sb.Append(replacement);
				}
			}

			var result = sb.ToString();
			return string.IsNullOrEmpty(replacement) ? result : trim(result, replacement);
		}

		public static bool IsValidObjectID(string text, params char[] additionalValidChars)
		{
			return !string.IsNullOrEmpty(text) &&
				text.All(c => isAsciiLetterOrDigit(c) || c == '_' || additionalValidChars != null && additionalValidChars.Contains(c));
		}

		/// <summary>
		/// Shortens a long path for display by putting "..." in place of folders in its middle.
		/// </summary>
		/// <param name="keepFileName">Keep the last part (file name) whole, even when the result is longer then.</param>
		public static string GetShortenedPath(this string path, int maxLength, bool keepFileName)
		{
			if (string.IsNullOrEmpty(path) || path.Length <= maxLength) return path;

			const string ellipsis = "...";
			var separator = path.LastIndexOfAny(new[] { '\\', '/' });
			if (keepFileName && separator > 0)
			{
				var tail = path.Substring(separator);
				var headLength = Math.Max(0, maxLength - tail.Length - ellipsis.Length);
				return path.Substring(0, Math.Min(headLength, separator)) + ellipsis + tail;
			}

			var half = Math.Max(0, (maxLength - ellipsis.Length) / 2);
			return path.Substring(0, half) + ellipsis + path.Substring(path.Length - (maxLength - ellipsis.Length - half));
		}

		/// <summary>
		/// The groups of the match that captured something, in order (the whole match first), so
		/// that with alternatives like "(a)|(b)" index 1 is the alternative that matched.
		/// </summary>
		public static Group[] GetEffectiveMatchGroups(this Match match)
		{
			return match.Groups.Cast<Group>().Where(g => g.Success).ToArray();
		}

		/// <summary>
		/// Trims a text that may be null.
		/// </summary>
		public static string Trim(string text)
		{
			return text?.Trim();
		}

		public static string StripHtmlTags(string html)
		{
			return StripHtmlTags(html, null);
		}

		/// <summary>
		/// Removes the HTML tags from the text, except the tags named in <paramref name="tagsToKeep"/>.
		/// </summary>
		public static string StripHtmlTags(string html, string[] tagsToKeep)
		{
			if (string.IsNullOrEmpty(html)) return html;

			return Regex.Replace(html, @"<\s*/?\s*([a-zA-Z0-9]+)[^>]*>", m =>
				tagsToKeep != null && tagsToKeep.Any(t => string.Equals(t, m.Groups[1].Value, StringComparison.OrdinalIgnoreCase))
					? m.Value
					: string.Empty);
		}

		/// <summary>
		/// The text on one line: line breaks become blanks.
		/// </summary>
		public static string MakeSingleLine(string text)
		{
			return text == null ? null : Regex.Replace(text, @"\s*[\r\n]+\s*", " ");
		}

		/// <summary>
		/// "Some field name" -> "someFieldName".
		/// </summary>
		public static string MakeCamelCase(string text)
		{
			if (string.IsNullOrEmpty(text)) return text;

			var words = Regex.Split(text, @"[^a-zA-Z0-9]+").Where(w => w.Length > 0).ToArray();
			var sb = new StringBuilder();
			for (var i = 0; i < words.Length; i++)
			{
				var word = words[i];
				sb.Append(i == 0 ? char.ToLowerInvariant(word[0]) : char.ToUpperInvariant(word[0]));
				sb.Append(word.Substring(1));
			}
			return sb.ToString();
		}

		/// <summary>
		/// A URL for display: without "http://" or "https://" and without a trailing '/'.
		/// </summary>
		public static string PrettyPrintUrl(this string url)
		{
			if (string.IsNullOrEmpty(url)) return url;
			return Regex.Replace(url, @"^https?://", string.Empty, RegexOptions.IgnoreCase).TrimEnd('/');
		}

		/// <summary>
		/// Escapes '$' so that the text is taken literally as a regular expression replacement.
		/// </summary>
		public static string EscapeRegularExpressionBackReferences(string text)
		{
			return text?.Replace("$", "$$");
		}

		private static string makeValid(string name, ValidFileOrFolderNameParameters parameters, char? keep)
		{
			if (string.IsNullOrEmpty(name)) return name;

			var sb = new StringBuilder();
			foreach (var c in transliterate(name))
			{
				if (isAsciiLetterOrDigit(c) || c == '_' || c == keep ||
					parameters.AdditionalValidChars != null && parameters.AdditionalValidChars.Contains(c))
				{
					sb.Append(c);
				}
				else if (sb.Length == 0 || sb[sb.Length - 1] != Replacement)
				{
					sb.Append(Replacement);
				}
			}

			var result = sb.ToString();
			if (parameters.AllowEndTrim) result = result.Trim(Replacement);
			if (parameters.ForceLowerCase) result = result.ToLowerInvariant();
			return result;
		}

		private static string transliterate(string text)
		{
			text = text.Replace("ä", "ae").Replace("ö", "oe").Replace("ü", "ue")
				.Replace("Ä", "Ae").Replace("Ö", "Oe").Replace("Ü", "Ue").Replace("ß", "ss");

			var sb = new StringBuilder();
			foreach (var c in text.Normalize(NormalizationForm.FormD))
			{
				if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark) sb.Append(c);
			}
			return sb.ToString().Normalize(NormalizationForm.FormC);
		}

		private static bool isAsciiLetterOrDigit(char c)
		{
			return c >= 'a' && c <= 'z' || c >= 'A' && c <= 'Z' || c >= '0' && c <= '9';
		}

		private static bool endsWith(StringBuilder sb, string text)
		{
			return sb.Length >= text.Length && sb.ToString(sb.Length - text.Length, text.Length) == text;
		}

		private static string trim(string text, string part)
		{
			while (text.StartsWith(part, StringComparison.Ordinal)) text = text.Substring(part.Length);
			while (text.Length > 0 && text.EndsWith(part, StringComparison.Ordinal)) text = text.Substring(0, text.Length - part.Length);
			return text;
		}
	}
}
