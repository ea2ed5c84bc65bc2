namespace NorvoFen.RuntimeBusinessLogic.Webbing.Misc
{
	/// <summary>The query string ("?a=1") of a link, also of an object ID string ("oid://page/…?a=1").</summary>
	public static class QueryStringHelper
	{
		/// <summary>The link without its query string.</summary>
		public static string RemoveQueryString(string url)
		{
			var index = url?.IndexOf('?') ?? -1;
			return index < 0 ? url : url.Substring(0, index);
		}

		/// <summary>The query string of the link without the '?'; empty when it has none.</summary>
		public static string ExtractQueryString(string url)
		{
			var index = url?.IndexOf('?') ?? -1;
			return index < 0 ? string.Empty : url.Substring(index + 1);
		}

		/// <summary>The link with the query string (given with or without '?'); the link alone for an empty query string.</summary>
		public static string CheckSetQueryString(string url, string queryString)
		{
			queryString = queryString?.Trim().TrimStart('?');
			return string.IsNullOrEmpty(queryString) ? url : url + @"?" + queryString;
		}
	}
}
