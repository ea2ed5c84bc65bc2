/*
 * ExtractLinks pulls the quoted http(s) href values out of texts, HTML-decodes them and drops
 * duplicates that differ only in case. Check then tests the URLs one at a time, in order. Before
 * each one it checks for cancellation and reports 1-based progress. checkOne fills one
 * LinkCheckResult inside the environment's proxy wrapper.
 */
namespace NorvoFen.RuntimeBusinessLogic.Webbing.LinkChecking
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Net;
	using System.Text.RegularExpressions;
	using NorvoFen.CommonInterfaces;
	using NorvoFen.RuntimeBusinessLogic.Webbing.LinkChecking.Persisting;

	/// <summary>
	/// Checks the absolute http(s) links found in texts: each is asked for (HEAD) through the
	/// environment's proxy; an answer of 400 and above, or none, makes it a bad link.
	/// </summary>
	public sealed class HyperLinkChecker
	{
		private static readonly Regex HrefRegex = new Regex(@"href\s*=\s*[""'](https?://[^""']+)[""']", RegexOptions.IgnoreCase | RegexOptions.Compiled);

		private readonly ILinkCheckerEnvironment _environment;

		public HyperLinkChecker(ILinkCheckerEnvironment environment)
		{
			_environment = environment;
		}

		public static IEnumerable<string> ExtractLinks(IEnumerable<string> texts)
		{
			// Null or empty texts are skipped. Decoding turns "a?x=1&amp;y=2" into "a?x=1&y=2"
			// before any request is made.
			return texts.Where(t => !string.IsNullOrEmpty(t))
				.SelectMany(t => HrefRegex.Matches(t).Cast<Match>().Select(m => WebUtility.HtmlDecode(m.Groups[1].Value)))
				.Distinct(StringComparer.OrdinalIgnoreCase);
		}

		public LinkCheckResult[] Check(IEnumerable<string> urls)
		{
			var all = urls.ToArray();
			var results = new List<LinkCheckResult>();
			for (var i = 0; i < all.Length; i++)
			{
				// Cancelling throws out of the loop, so none of the results gathered so far are
				// returned.
				_environment.Cancelable?.CheckThrowCancel();
				_environment.ReportProgress(new ProgressInfo { Text = all[i], Position = i + 1, Count = all.Length });
				results.Add(checkOne(all[i]));
			}
			return results.ToArray();
		}

		private LinkCheckResult checkOne(string url)
		{
			var result = new LinkCheckResult { Url = url };
			_environment.DoProxyProtect(proxy =>
			{
				try
				{
					var request = (HttpWebRequest)WebRequest.Create(url);
					request.Method = "HEAD";
					// The timeout is in milliseconds: 15 seconds.
					request.Timeout = 15000;
					if (proxy != null)
					{
						request.Proxy = proxy;
					}
					using (var response = (HttpWebResponse)request.GetResponse())
					{
						result.StatusCode = (int)response.StatusCode;
					}
				}
				catch (WebException x)
				{
					// An error answer such as 404 still carries its status code. A timeout or name
					// failure has no response, so the code stays 0.
					result.StatusCode = (x.Response as HttpWebResponse) == null ? 0 : (int)((HttpWebResponse)x.Response).StatusCode;
					result.Error = x.Message;
					x.Response?.Close();
				}
			});
			return result;
		}
	}
}
