namespace NorvoFen.RuntimeBase.Sys
{
	using System;
	using System.Text.RegularExpressions;

	/// <summary>
	/// Small changes to URLs: protocol, query parameters, a random parameter that keeps browsers
	/// from showing a cached copy.
	/// </summary>
	public static class ProducerUrlHelper
	{
		private const string RandomParameterName = @"_rnd";

		private static readonly Random Random = new Random();

		/// <summary>"http://a.com/b" gives "a.com/b".</summary>
		public static string RemoveProtocol(this string url)
		{
			return url == null ? null : Regex.Replace(url, @"^[a-zA-Z][a-zA-Z0-9+.\-]*://", string.Empty);
		}

		/// <summary>Puts "http://" in front of a URL that has no protocol.</summary>
		public static string EnsureProtocol(string url)
		{
			if (string.IsNullOrEmpty(url) || Regex.IsMatch(url, @"^[a-zA-Z][a-zA-Z0-9+.\-]*:"))
			{
				return url;
			}

			return "http://" + url;
		}

		public static bool IsValidUrl(string url)
		{
			return !string.IsNullOrWhiteSpace(url) &&
				   Uri.TryCreate(EnsureProtocol(url.Trim()), UriKind.Absolute, out var uri) &&
				   !string.IsNullOrEmpty(uri.Host);
		}

		/// <summary>Blanks as "%20", e.g. for mailto: subjects.</summary>
		public static string EscapeBlanks(string text)
		{
			return text?.Replace(" ", "%20");
		}

		/// <summary>The URL without its query string (a fragment is kept).</summary>
		public static string RemoveParameters(this string url)
		{
			if (string.IsNullOrEmpty(url))
			{
				return url;
			}

			var hash = url.IndexOf('#');
			var fragment = hash < 0 ? string.Empty : url.Substring(hash);
			var rest = hash < 0 ? url : url.Substring(0, hash);
			var question = rest.IndexOf('?');
			return (question < 0 ? rest : rest.Substring(0, question)) + fragment;
		}

		public static string AppendParameter(this string url, string name, object value)
		{
			return new QueryString(url).SetParameter(name, value).AllUrl;
		}

		/// <summary>Sets a random parameter so that the URL is loaded anew.</summary>
		public static string AppendRandom(this string url)
		{
			int value;
			lock (Random)
			{
				value = Random.Next();
			}

			return AppendParameter(url, RandomParameterName, value);
		}

		/// <summary>Takes the parameters that <see cref="AppendRandom"/> set out of a URL or of all URLs in a text.</summary>
		public static string RemoveRandom(this string text)
		{
			if (string.IsNullOrEmpty(text))
			{
				return text;
			}

			// "a?_rnd=1&b=2" -> "a?b=2", "a?b=2&_rnd=1" -> "a?b=2", "a?_rnd=1" -> "a".
			text = Regex.Replace(text, @"\?" + RandomParameterName + @"=\d+&", "?");
			return Regex.Replace(text, @"[?&]" + RandomParameterName + @"=\d+", string.Empty);
		}
	}
}
