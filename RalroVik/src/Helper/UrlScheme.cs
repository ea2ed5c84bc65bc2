using System;

namespace RalroVik.Helper
{
	public static class UriSchemaActionObjectInfoExtensions
	{
		public static string GetPart(this UriSchemaActionObjectInfo obj, int index, string def = null)
		{
			// Returns def when obj or Parts is null or the index is outside the array.
			if (obj?.Parts != null && index >= 0 && index < obj.Parts.Length)
				return obj.Parts[index];

			return def;
		}
	}

	public static class UrlScheme
	{
		public const string Protocol = @"NorvoFen16";
		public static string Scheme => Protocol + @"://";
	}

	public static class UrlSchemeParserRaw
	{
		public static UriSchemaActionObjectInfo Parse(
			string url)
		{
			if (string.IsNullOrWhiteSpace(url)) return null;
			// The scheme is matched without regard to case.
			if (!url.StartsWith(UrlScheme.Scheme, StringComparison.OrdinalIgnoreCase)) return null;

			url = url.Substring(UrlScheme.Scheme.Length);
			url = url.Trim('/');

			var parameters = new System.Collections.Generic.List<Tuple<string, string>>();
			var indexQuestion = url.IndexOf('?');
			if (indexQuestion >= 0)
			{
				var parametersText = url.Substring(indexQuestion + 1);
				url = url.Substring(0, indexQuestion);
				
				var pairs = parametersText.Split('&');
				foreach (var pair in pairs)
				{
					var parts = pair.Split('=');
					switch (parts.Length)
					{
						case 0:
							continue;
						// A bare "flag" becomes ("flag","flag"). "a=b=c" keeps only "b" as the
						// value, and an empty pair from "&&" becomes ("","").
						case 1:
							parameters.Add(new Tuple<string, string>(parts[0], parts[0]));
							break;
						default:
							parameters.Add(new Tuple<string, string>(parts[0], parts[1]));
							break;
					}
				}
			}

			var splitted = url.Split(new[] { '/' });
			if (splitted.Length < 1)
				return null;

			var obj = new UriSchemaActionObjectInfo
			{
				Parts      = splitted,
				Url        = url,
				Parameters = parameters.ToArray(),
			};
			return obj;
		}
	}

	public class UriSchemaActionObjectInfo
	{
		public string[] Parts { get; set; }

		public Tuple<string, string>[] Parameters { get; set; }

		public string Url { get; set; }
	}
}
