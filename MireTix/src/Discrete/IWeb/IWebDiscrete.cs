/*
 * Plugs IWeb handling into the general discrete pipeline. A page is claimed when the CMS detector
 * reports IWeb, and the factory methods then supply IWeb importers, menu parsers and HTML parsers,
 * each given this instance as its additional-URL provider. Every site also gets "feed.xml" queued
 * as an extra URL. When that feed page is later processed, its Atom entries are turned into links
 * and, if no menu is configured yet, into a flat menu.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using MireTix.Discrete.General;
using MireTix.Discrete.IWeb;
using MireTix.Discrete.IWeb.HtmlParser;
using MireTix.Discrete.IWeb.Importer;
using MireTix.Discrete.IWeb.MenuParser;
using MireTix.Importer.Base;
using MireTix.Main;
using MireTix.Parser;
using MireTix.Parser.Html;
using MireTix.Parser.Menu;
using MireTix.Results;
using ObriZo.ContentDetectionShared;

namespace MireTix.Discrete.IWeb
{
	/// <summary>
	/// Discrete parts for IWeb support.
	/// </summary>
	internal sealed class IWebDiscrete : GeneralDiscrete
	{
		public IWebDiscrete(HtmlImportConfiguration importConfiguration) : base(importConfiguration)
		{
		}

		/// <inheritdoc />
		public override bool IsSuitableForHtml(string htmlContent)
		{
			return CmsTypeDetector.Detect(htmlContent) == CmsType.IWeb;
		}

		public override CmsType CmsType => CmsType.IWeb;

		/// <inheritdoc />
		public override PageImporterBase CreateImporter(ImportedPage page)
		{
			return new IWebPageImporter(() => this, page);
		}

		/// <inheritdoc />
		public override MenuParserBase CreateMenuParser()
		{
			return new IWebMenuParser(() => this, ImportConfiguration, this);
		}

		/// <inheritdoc />
		public override HtmlParserBase CreateHtmlParser()
		{
			return new IWebHtmlParser();
		}

		/// <inheritdoc />
		public override bool WantFollowUri(Uri absoluteUri, UriType linkType)
		{
			// Every URI is followed, whatever its link type.
			return true;
		}

		/// <inheritdoc />
		public override IEnumerable<string> GetAdditionalUrls(UriResourceInformation currentUriInfo)
		{
			// The Atom feed is requested regardless of the current page, which is what later lets
			// ExtractAdditionalLinks build the menu from it.
			return new[] { "feed.xml" };
		}

		/// <inheritdoc />
		public override void ExtractAdditionalLinks(HtmlImporter importer, List<UriResourceInformation> linkInfos, ResourceParser parser, ImportedPage importedPage)
		{
			base.ExtractAdditionalLinks(importer, linkInfos, parser, importedPage);

			var atomLinkInfos = new List<UriResourceInformation>();
			// Only the feed page is parsed here. Other pages keep just the base links, and
			// atomLinkInfos stays empty, so no menu is built for them.
			if (importedPage.Uri.OriginalUrl.ContainsCi("feed.xml"))
			{
				// IWeb menu is available in atom feed
				var xml = new XmlDocument();
				// With no resolver, the parser does not fetch external DTDs or entities the feed
				// refers to.
				xml.XmlResolver = null;
				xml.LoadXml(importedPage.Content);
				var nsmgr = new XmlNamespaceManager(xml.NameTable);
				// Atom elements live in a default namespace, so XPath can only reach them through
				// a bound prefix, here "ns".
				nsmgr.AddNamespace("ns", "http://www.w3.org/2005/Atom");

				var entries = xml.SelectNodes("/ns:feed/ns:entry", nsmgr);
				if (entries != null)
				{
					foreach (XmlNode entry in entries)
					{
						var href = entry.SelectSingleNode("ns:link/@href", nsmgr);
						var title = entry.SelectSingleNode("ns:title", nsmgr);

						// A missing href or title becomes an empty string rather than null before
						// the URI is built.
						var link = href?.InnerText ?? string.Empty;
						var name = title?.InnerText ?? string.Empty;
						var uri = importer.CreateRelativeUri(link, importedPage.Uri);
						uri.LinkName = name;
						linkInfos.Add(uri);
						atomLinkInfos.Add(uri);
					}
				}
			}

			// A fresh menu parser is created only for this call, and it writes its result into the
			// shared ImportConfiguration.
			if (atomLinkInfos.Count > 0)
			{
				((IWebMenuParser) CreateMenuParser()).ParseDirectlyFromAtom(atomLinkInfos);
			}
		}
	}
}
