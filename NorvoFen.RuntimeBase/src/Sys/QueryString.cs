/*
 * Splits a URL into base, decoded query pairs and fragment, lets callers set parameters, and
 * rebuilds it. SetParameter replaces the first case-insensitive match or appends a new pair;
 * AllUrl re-encodes every pair in order and puts the fragment back last.
 */
namespace NorvoFen.RuntimeBase.Sys
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.Linq;
	using System.Web;

	/// <summary>
	/// A URL whose query string parameters are set one by one:
	/// <c>new QueryString(url).SetParameter("theme", "dark").AllUrl</c>.
	/// </summary>
	public sealed class QueryString
	{
		private readonly string _baseUrl;
		private readonly string _fragment;
		private readonly List<KeyValuePair<string, string>> _parameters = new List<KeyValuePair<string, string>>();

		public QueryString(string url)
		{
			url = url ?? string.Empty;
			var hash = url.IndexOf('#');
			// The fragment is cut off first, so a '?' inside it is not taken as the query start.
			_fragment = hash < 0 ? string.Empty : url.Substring(hash);
			if (hash >= 0) url = url.Substring(0, hash);

			var question = url.IndexOf('?');
			_baseUrl = question < 0 ? url : url.Substring(0, question);
			if (question < 0) return;

			// Empty pieces from "&&" are dropped; a part without '=' gets an empty value, and
			// repeated names are all kept.
			foreach (var part in url.Substring(question + 1).Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
			{
				var equals = part.IndexOf('=');
				_parameters.Add(equals < 0
					? new KeyValuePair<string, string>(HttpUtility.UrlDecode(part), string.Empty)
					: new KeyValuePair<string, string>(HttpUtility.UrlDecode(part.Substring(0, equals)), HttpUtility.UrlDecode(part.Substring(equals + 1))));
			}
		}

		/// <summary>
		/// Sets the parameter (replacing a parameter of that name, case-insensitively).
		/// </summary>
		public QueryString SetParameter(string name, object value)
		{
			var text = Convert.ToString(value, CultureInfo.InvariantCulture) ?? string.Empty;
			// Only the first match is replaced, with the new name's casing: "?Theme=a&theme=b" set
			// to "c" gives "theme=c&theme=b".
			var index = _parameters.FindIndex(p => string.Equals(p.Key, name, StringComparison.OrdinalIgnoreCase));
			var pair = new KeyValuePair<string, string>(name, text);
			if (index < 0) _parameters.Add(pair);
			else _parameters[index] = pair;
			return this;
		}

		/// <summary>
		/// The URL with all parameters.
		/// </summary>
		public string AllUrl
		{
			get
			{
				var query = string.Join("&", _parameters.Select(p => HttpUtility.UrlEncode(p.Key) + "=" + HttpUtility.UrlEncode(p.Value)));
				// With no parameters, no '?' is written: "a?#x" rebuilds as "a#x".
				return _baseUrl + (query.Length == 0 ? string.Empty : "?" + query) + _fragment;
			}
		}

		public override string ToString() => AllUrl;
	}
}
