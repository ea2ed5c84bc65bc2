namespace NorvoFen.RuntimeBusinessLogic.Database
{
	using System.Text;
	using System.Text.RegularExpressions;

	/// <summary>
	/// Turns the program's SQL (written for SQL Server CE) into SQLite's dialect. Bracketed names
	/// stay as they are (SQLite reads them); "SELECT TOP n" becomes a "LIMIT n" at the end of the
	/// statement. Text inside string literals is never changed, but for the "[%]" and "[_]" of a
	/// LIKE pattern (a literal % and _), which SQLite's LIKE lacks: that pattern takes "\%" and
	/// "\_" and an ESCAPE '\' clause instead.
	/// </summary>
	public static class SqlDialectTranslator
	{
		private static readonly Regex TopRegex = new Regex(
			@"\b(SELECT(?:\s+DISTINCT)?)\s+TOP\s*(?:\(\s*(\d+)\s*\)|(\d+))\s",
			RegexOptions.IgnoreCase | RegexOptions.Compiled);

		private static readonly Regex LikeRegex = new Regex(@"\bLIKE\s*'", RegexOptions.IgnoreCase | RegexOptions.Compiled);

		public static string Translate(string sql)
		{
			if (string.IsNullOrEmpty(sql))
			{
				return sql;
			}

			sql = translateLikeSets(sql);
			var masked = maskLiterals(sql);
			var match = TopRegex.Match(masked);
			if (!match.Success)
			{
				return sql;
			}

			var count = match.Groups[2].Success ? match.Groups[2].Value : match.Groups[3].Value;
			var replacement = sql.Substring(match.Groups[1].Index, match.Groups[1].Length) + @" ";

			var result = new StringBuilder();
			result.Append(sql, 0, match.Index);
			result.Append(replacement);
			var rest = sql.Substring(match.Index + match.Length);
			var restMasked = masked.Substring(match.Index + match.Length);

			// The LIMIT goes before a closing semicolon, if any.
			var end = restMasked.TrimEnd().Length;
			var hasSemicolon = end > 0 && restMasked[end - 1] == ';';
			var body = rest.Substring(0, hasSemicolon ? end - 1 : end);

			result.Append(body.TrimEnd());
			result.Append(@" LIMIT ");
			result.Append(count);
			if (hasSemicolon)
			{
				result.Append(';');
			}

			return result.ToString();
		}

		/// <summary>
		/// Each LIKE pattern that holds "[%]" or "[_]" written with a backslash escape: "'%50[%]%'"
		/// becomes "'%50\%%' ESCAPE '\'" (a backslash of the pattern is doubled).
		/// </summary>
		private static string translateLikeSets(string sql)
		{
			// Most statements hold no such set; they are returned without masking their literals.
			if (!sql.Contains(@"[%]") && !sql.Contains(@"[_]"))
			{
				return sql;
			}

			var result = new StringBuilder();
			var done = 0;
			foreach (Match match in LikeRegex.Matches(maskLiterals(sql)))
			{
				var start = match.Index + match.Length;
				var end = start;
				while (end < sql.Length && (sql[end] != '\'' || (end + 1 < sql.Length && sql[end + 1] == '\'')))
				{
					end += sql[end] == '\'' ? 2 : 1;
				}

				var pattern = sql.Substring(start, end - start);
				if (end >= sql.Length || (!pattern.Contains(@"[%]") && !pattern.Contains(@"[_]")))
				{
					continue;
				}

				result.Append(sql, done, start - done);
				result.Append(pattern.Replace(@"\", @"\\").Replace(@"[%]", @"\%").Replace(@"[_]", @"\_"));
				result.Append(@"' ESCAPE '\");
				done = end;
			}

			return done == 0 ? sql : result.Append(sql, done, sql.Length - done).ToString();
		}

		/// <summary>
		/// The SQL with the inside of each '...' literal blanked, of the same length, so that
		/// searches for keywords find only the statement's own words.
		/// </summary>
		private static string maskLiterals(string sql)
		{
			var chars = sql.ToCharArray();
			var inLiteral = false;
			for (var i = 0; i < chars.Length; i++)
			{
				if (chars[i] == '\'')
				{
					inLiteral = !inLiteral;
				}
				else if (inLiteral)
				{
					chars[i] = ' ';
				}
			}

			return new string(chars);
		}
	}
}
