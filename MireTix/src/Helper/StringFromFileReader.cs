namespace MireTix.Helper
{
	#region ========== Using ==========

	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;
	using System.Text;
	using System.Text.RegularExpressions;

	#endregion

	/// <summary>
	/// String from File reader (smart way).
	/// </summary>
	internal static class StringFromFileReader
	{
		/// <summary>
		/// Reads all text from the given file.
		/// </summary>
		/// <param name="filePath">The full path to the file.</param>
		/// <returns>
		/// The read string.
		/// </returns>
		public static string ReadAllText(
			string filePath)
		{
			if (string.IsNullOrEmpty(filePath))
			{
				throw new ArgumentNullException();
			}

			if (!File.Exists(filePath))
			{
				throw new ArgumentOutOfRangeException("filePath");
			}

			var detectedEncoding = detectHtmlEncoding(File.ReadAllText(filePath, Encoding.UTF8))
				?? ContentEncoding.EncodingTools.DetectInputCodepage(File.ReadAllBytes(filePath));

			return File.ReadAllText(filePath, detectedEncoding);
		}

		private static Encoding detectHtmlEncoding(
			string buffer)
		{
			var charSetMatch = new Regex("(?:charset|encoding)\\s*=\\s*['\\\"]?\\s*([\\w\\-]+)['\\\"]?\\s*\\b", RegexOptions.IgnoreCase);
			var me = charSetMatch.Match(buffer);
			if (me.Success)
			{
				var style = getEffectiveMatchGroups(me)[1].Value;
				try
				{
					return Encoding.GetEncoding(style.ToLowerInvariant());
				}
				catch (ArgumentException)
				{
					// An unknown charset name: the caller detects the encoding from the bytes.
				}
			}
			return null;
		}

		private static List<Group> getEffectiveMatchGroups(
			Match match)
		{
			var result = new List<Group>();
			if (match != null && match.Success)
			{
				result.AddRange(match.Groups.Cast<Group>().Where(g => g.Success));
			}
			return result;
		}
	}
}
