using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using HtmlAgilityPack;
using ObriZo.ContentDetectionShared;
using ObriZo.Discrete.Base;

namespace ObriZo.Downloader
{
	/// <summary>
	/// Downloads a site into a folder: the start page, and the pages, images, style sheets and
	/// scripts that its pages link to on the same site.
	/// </summary>
	public sealed class WebSiteDownloader
	{
		private const string LinkXPath =
			"//a[@href]|//area[@href]|//link[@href]|//img[@src]|//script[@src]|//frame[@src]|//iframe[@src]";

		private readonly WebSiteDownloaderOptions _options;
		private readonly DiscreteBase[] _discretes;

		public WebSiteDownloader(WebSiteDownloaderOptions options, DiscreteBase[] discretes)
		{
			_options = options;
			_discretes = discretes;
		}

		/// <summary>
		/// Optional. Called before each download.
		/// </summary>
		public Action<Uri> ProcessingUri { get; set; }

		/// <summary>
		/// Optional. Called once, with the CMS that made the start page.
		/// </summary>
		public Action<CmsType> CmsTypeDetected { get; set; }

		/// <summary>
		/// The plug-in that claimed the site, or null.
		/// </summary>
		public DiscreteBase Discrete { get; private set; }

		public void Process()
		{
			var queued = new HashSet<string>(StringComparer.Ordinal);
			var pending = new Queue<Uri>();

			Uri startUri = _options.DownloadUri;
			queued.Add(startUri.AbsoluteUri);
			pending.Enqueue(startUri);

			while (pending.Count > 0)
			{
				Uri uri = pending.Dequeue();
				ProcessingUri?.Invoke(uri);

				byte[] content;
				string contentType;
				Uri responseUri;
				try
				{
					var request = (HttpWebRequest)WebRequest.Create(uri);
					using (var response = (HttpWebResponse)request.GetResponse())
					using (var stream = response.GetResponseStream())
					using (var buffer = new MemoryStream())
					{
						stream.CopyTo(buffer);
						content = buffer.ToArray();
						contentType = response.ContentType ?? string.Empty;
						responseUri = response.ResponseUri;
					}
				}
				catch (WebException x) when (uri != startUri)
				{
					// A broken link does not stop the download; an unreachable start page does.
					Trace.TraceWarning("Could not download '{0}': {1}", uri, x.Message);
					continue;
				}

				string filePath = GetLocalFilePath(_options.DestinationFolderPath, uri);
				Directory.CreateDirectory(Path.GetDirectoryName(filePath));
				File.WriteAllBytes(filePath, content);

				if (!contentType.StartsWith("text/html", StringComparison.OrdinalIgnoreCase) &&
					!contentType.StartsWith("application/xhtml", StringComparison.OrdinalIgnoreCase))
				{
					continue;
				}

				string html = Encoding.UTF8.GetString(content);
				if (uri == startUri)
				{
					CmsTypeDetected?.Invoke(CmsTypeDetector.Detect(html));
					Discrete = _discretes.FirstOrDefault(d => d.IsSuitableForHtml(html));
				}

				foreach (Uri linkUri in GetLinks(html, responseUri))
				{
					if (WantFollow(startUri, linkUri) && queued.Add(linkUri.AbsoluteUri))
					{
						pending.Enqueue(linkUri);
					}
				}
			}
		}

		/// <summary>
		/// The absolute http(s) addresses, without fragment, that a page links to.
		/// </summary>
		public static IEnumerable<Uri> GetLinks(string html, Uri pageUri)
		{
			var document = new HtmlDocument();
			document.LoadHtml(html);

			HtmlNodeCollection nodes = document.DocumentNode.SelectNodes(LinkXPath);
			if (nodes == null)
			{
				yield break;
			}

			foreach (HtmlNode node in nodes)
			{
				string link = HtmlEntity.DeEntitize(node.GetAttributeValue(node.Attributes.Contains("href") ? "href" : "src", string.Empty)).Trim();
				if (link.Length == 0 || !Uri.TryCreate(pageUri, link, out Uri absoluteUri) ||
					(absoluteUri.Scheme != Uri.UriSchemeHttp && absoluteUri.Scheme != Uri.UriSchemeHttps))
				{
					continue;
				}

				yield return new Uri(absoluteUri.GetLeftPart(UriPartial.Query));
			}
		}

		/// <summary>
		/// Follows links on the start page's host and port, and those the plug-in treats as on
		/// site; the plug-in may refuse any of them.
		/// </summary>
		public bool WantFollow(Uri startUri, Uri absoluteUri)
		{
			bool isOnSite = string.Equals(absoluteUri.Host, startUri.Host, StringComparison.OrdinalIgnoreCase) &&
							absoluteUri.Port == startUri.Port;

			if (!isOnSite && (Discrete == null || !Discrete.WantTreadOffSiteUrlAsOnSite(absoluteUri)))
			{
				return false;
			}

			return Discrete == null || Discrete.WantFollowUri(absoluteUri);
		}

		/// <summary>
		/// The file for an address: its path below the folder, "index.html" for a folder
		/// address, the query kept in the file name.
		/// </summary>
		public static string GetLocalFilePath(string destinationFolderPath, Uri uri)
		{
			string path = Uri.UnescapeDataString(uri.AbsolutePath);
			if (path.EndsWith("/"))
			{
				path += "index.html";
			}

			path += Regex.Replace(uri.Query, @"[<>:""/\\|?*]", "_");

			return Path.Combine(destinationFolderPath,
				path.TrimStart('/').Replace('/', Path.DirectorySeparatorChar));
		}
	}
}
