/*
 * Builds the menu for BuddyW pages as a flat list of root links taken from anchors whose class
 * attribute is exactly "menu", with the general detail parsers queued after the BuddyW ones. The
 * main parser only assembles that ordered list. The anchor parser hands each anchor's markup to
 * ResourceParser, so link extraction, follow checks and additional URLs work as they do for any
 * page link.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using MireTix.Discrete.General.MenuParser;
using MireTix.Helper;
using MireTix.Main;
using MireTix.Parser;
using MireTix.Parser.Menu;
using MireTix.Results;

namespace MireTix.Discrete.BuddyW.MenuParser
{
	internal sealed class BuddyWMenuParser : GeneralMenuParser
	{
		public BuddyWMenuParser(Func<IAdditionalUrlsProvider> additionalUrlsProvider, HtmlImportConfiguration importConfiguration, IParserFollowChecker followChecker)
			: base(additionalUrlsProvider, importConfiguration, followChecker)
		{}

		protected override MenuParserDetailsBase[] GetDetailsMenuParsers()
		{
			// Note: The BuddyW website generator uses a custom menu where the main page
			//   is inside a <a class="menu" ...>...</a> tag. Therefore the custom parsers
			//   are tried before the general ones.
			return (Merge(new MenuParserDetailsBase[]
						  {
							  new BuddyWMenuParserNestedAnchor(AdditionalUrlsProvider, ImportConfiguration, FollowChecker),
							  new BuddyWMenuParserDetailsMainLinksOnly(AdditionalUrlsProvider, ImportConfiguration, FollowChecker),
						  },
						  base.GetDetailsMenuParsers()));
		}
	}


	/// <summary>
	/// Adds nothing to the general main-links-only parser and inherits all of its behaviour
	/// unchanged.
	/// </summary>
	internal sealed class BuddyWMenuParserDetailsMainLinksOnly : GeneralMenuParserDetailsMainLinksOnly
	{
		public BuddyWMenuParserDetailsMainLinksOnly(Func<IAdditionalUrlsProvider> additionalUrlsProvider, HtmlImportConfiguration importConfiguration, IParserFollowChecker followChecker)
			: base(additionalUrlsProvider, importConfiguration, followChecker)
		{}
	}

	internal sealed class BuddyWMenuParserNestedAnchor : MenuParserDetailsBase
	{
		public BuddyWMenuParserNestedAnchor(Func<IAdditionalUrlsProvider> additionalUrlsProvider, HtmlImportConfiguration importConfiguration, IParserFollowChecker followChecker)
			: base(additionalUrlsProvider, importConfiguration, followChecker)
		{}



		public override Results.Menu CheckDoHandle(UriResourceInformation pageInformation, XmlDocument doc)
		{
			// Search all anchor tags with `class='menu'` attribute.
			// These tags contain the main navigation items (the "title" navigation items).

			XmlNodeList aNodes = doc.SelectNodes("//a[@class='menu']");
			// The XPath compares the whole class value, so an anchor with class="menu active" is
			// not selected; with no match at all the method returns null.
			if ((aNodes != null) && (aNodes.Count > 0))
			{
				// If anchors are found but none yields a link, an empty menu is returned instead
				// of null.
				Results.Menu menu = new Results.Menu();
				foreach (XmlNode aNode in aNodes)
				{
					UriResourceInformation linkInfo = getLinkInfo(pageInformation, aNode);
					if (linkInfo != null)
					{
						// Every item gets a null parent and goes into both lists, so the result is
						// one flat level of root items in document order.
						MenuItem item = new MenuItem(null, linkInfo);
						menu.AllItems.AddIfNotPresent(item);
						menu.RootItems.AddIfNotPresent(item);
					}
				}
				return (menu);
			}
			return (null);
		}

		private UriResourceInformation getLinkInfo(UriResourceInformation pageInformation, XmlNode aNode)
		{
			// Only the anchor's own OuterXml is parsed, with the current page's information passed
			// along, so each anchor is handled as a tiny standalone HTML document.
			ResourceParser resourceParser = new ResourceParser(AdditionalUrlsProvider, ImportConfiguration, FollowChecker,
															   pageInformation, aNode.OuterXml, 50000);
			List<UriResourceInformation> linkInfos = resourceParser.ExtractLinksFromHtml(true);
			// Only the first extracted link is kept; an anchor that yields none gives null and is
			// skipped by the caller.
			if ((linkInfos != null) && (linkInfos.Count > 0))
			{
				return (linkInfos[0]);
			}
			return (null);
		}
	}
}
