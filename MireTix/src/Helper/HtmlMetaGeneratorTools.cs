namespace MireTix.Helper
{
	#region ========== Using ==========

	using System.Text.RegularExpressions;

	#endregion

	/// <summary>
	/// Methods for handling HTML meta tags: generetor.
	/// </summary>
	internal static class HtmlMetaGeneratorTools
	{
		/// <summary>
		/// Gets content between and including &lt;meta name="generator" ... &gt;
		/// </summary>
		/// <returns>
		/// <para>'meta' tag on success</para>
		/// <para>empty string if meta not found</para>
		/// </returns>
		public static string GetGeneratorTag(string html)
		{
			if (string.IsNullOrEmpty(html))
			{
				return string.Empty;
			}

			const string r = "<meta.*?name=[\"']generator[\"'].*?>";
			var match = Regex.Match(html, r, RegexOptions.IgnoreCase);
			if (!match.Success)
			{
				return string.Empty;
			}

			return match.Value;
		}

		/// <summary>
		/// Gets the content of the content attribute
		/// </summary>
		/// <returns>
		/// <para>value of the content attribute of 'meta' tag on success</para>
		/// <para>empty string on failure</para>
		/// </returns>
		public static string GetGeneratorName(string html)
		{
			if (string.IsNullOrEmpty(html))
			{
				return string.Empty;
			}

			const string r = "<meta.*?name=[\"']generator[\"'].*?content=[\"']([^\"']+)[\"'].*?>";
			var match = Regex.Match(html, r, RegexOptions.IgnoreCase);
			if (!match.Success)
			{
				return string.Empty;
			}

			return match.Groups[1].Value;
		}
	}
}
