/*
 * Holds this CMS's two menu detail parsers. The main-links parser adds nothing to its general
 * base. The UL/LI parser looks for an element with id menu-main or a 'menu' class token, narrows
 * it to a ul, and parses it through the UL/LI controller. It falls back to general detection when
 * no list is found.
 */
using System;
using MireTix.Discrete.General.MenuParser;
using MireTix.Discrete.General.MenuParserController;
using MireTix.Main;
using MireTix.Parser;

namespace MireTix.Discrete.WordPress.MenuParser
{
	internal sealed class WordPressMenuParserDetailsMainLinksOnly : GeneralMenuParserDetailsMainLinksOnly
	{
		public WordPressMenuParserDetailsMainLinksOnly(Func<IAdditionalUrlsProvider> additionalUrlsProvider, HtmlImportConfiguration importConfiguration, IParserFollowChecker followChecker)
			: base(additionalUrlsProvider, importConfiguration, followChecker)
		{
		}
	}

	internal sealed class WordPressMenuParserDetailsUlLi : GeneralMenuParserDetailsUlLi
	{
		public WordPressMenuParserDetailsUlLi(Func<IAdditionalUrlsProvider> additionalUrlsProvider, HtmlImportConfiguration importConfiguration, IParserFollowChecker followChecker)
			: base(additionalUrlsProvider, importConfiguration, followChecker)
		{
		}

		#region Overrides of MenuParserDetailsBase

		public override Results.Menu CheckDoHandle(UriResourceInformation pageInformation, System.Xml.XmlDocument doc)
		{
			// Padding the normalized class list with spaces makes ' menu ' match only a whole
			// token. For example, class 'nav menu' gives ' nav menu ', which matches, while
			// 'main-menu' or 'menus' does not.
			System.Xml.XmlNode navigationNode = doc.SelectSingleNode("//*[@id='menu-main' or contains(concat(' ', normalize-space(@class), ' '), ' menu ')]");
			if (navigationNode == null)
			{
				return base.CheckDoHandle(pageInformation, doc);
			}

			// A wrapper is narrowed to its first descendant ul. When it has none, the node becomes
			// null and control falls through to the general parser.
			if (!MireTix.Helper.Xml.XmlHelper.IsName(navigationNode, "ul"))
			{
				navigationNode = navigationNode.SelectSingleNode(".//ul");
			}

			if (navigationNode != null)
			{
				UlLiMenuParserController controller = new UlLiMenuParserController(AdditionalUrlsProvider, ImportConfiguration, FollowChecker);
				return controller.DoParseMenu(pageInformation, navigationNode);
			}

			return base.CheckDoHandle(pageInformation, doc);
		}

		#endregion Overrides of MenuParserDetailsBase
	}
}
