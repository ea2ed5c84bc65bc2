namespace NorvoFen.RuntimeBusinessLogic.Layouts.Tools
{
	using System.Linq;

	public static class FontFamilyQuotingExtensions
	{
		/// <summary>
		/// A CSS font-family list with every family name that holds white space in quotes, as CSS
		/// wants it ("Open Sans, sans-serif" gives "'Open Sans', sans-serif"); names already quoted
		/// and single-word names stay as they are. Null and empty stay so.
		/// </summary>
		public static string EnsureQuotes(this string fontFamilies)
		{
			if (string.IsNullOrWhiteSpace(fontFamilies))
			{
				return fontFamilies;
			}

			return string.Join(@", ", fontFamilies.Split(',')
				.Select(f => f.Trim())
				.Where(f => f.Length > 0)
				.Select(f => f.IndexOfAny(new[] { ' ', '\t' }) >= 0 && !(f.StartsWith(@"'") || f.StartsWith("\"")) ? @"'" + f + @"'" : f));
		}
	}
}
