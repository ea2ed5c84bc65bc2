/*
 * Builds this CMS's menu parser from two site-specific detail parsers plus the general ones. The
 * UL/LI parser treats a list as the menu, and the main-links parser treats a container of links as
 * the menu. Each detail parser looks for its own navigation markers, hands a found node to the
 * matching controller, and otherwise defers to its general base. All of them share the provider
 * factory, import configuration and follow checker.
 */
using System;
using MireTix.Discrete.General.MenuParser;
using MireTix.Discrete.General.MenuParserController;
using MireTix.Main;
using MireTix.Parser;
using MireTix.Parser.Menu;
using MireTix.Results;

namespace MireTix.Discrete.NorvoFen.MenuParser
{
	internal sealed class NorvoFenMenuParser : GeneralMenuParser
	{
		public NorvoFenMenuParser(Func<IAdditionalUrlsProvider> additionalUrlsProvider, HtmlImportConfiguration importConfiguration, IParserFollowChecker followChecker)
			: base(additionalUrlsProvider, importConfiguration, followChecker)
		{
		}

		#region Overrides of MenuParserBase

		/// <summary>
		/// The two site-specific detail parsers are passed to Merge ahead of the general list, with
		/// UL/LI listed before main-links.
		/// </summary>
		protected override MenuParserDetailsBase[] GetDetailsMenuParsers()
		{
			return Merge(
				new MenuParserDetailsBase[]
					{
						new NorvoFenMenuParserDetailsUlLi(AdditionalUrlsProvider, ImportConfiguration, FollowChecker),
						new NorvoFenMenuParserDetailsMainLinksOnly(AdditionalUrlsProvider, ImportConfiguration, FollowChecker)
					}, base.GetDetailsMenuParsers());
		}

		#endregion Overrides of MenuParserBase
	}

	internal sealed class NorvoFenMenuParserDetailsMainLinksOnly : GeneralMenuParserDetailsMainLinksOnly
	{
		public NorvoFenMenuParserDetailsMainLinksOnly(Func<IAdditionalUrlsProvider> additionalUrlsProvider, HtmlImportConfiguration importConfiguration, IParserFollowChecker followChecker)
			: base(additionalUrlsProvider, importConfiguration, followChecker)
		{
		}

		#region Overrides of MenuParserDetailsBase

		public override Menu CheckDoHandle(UriResourceInformation pageInformation, System.Xml.XmlDocument doc)
		{
			// The first element whose id is exactly mainmenu or menu1area is chosen.
			System.Xml.XmlNode navigationNode = doc.SelectSingleNode("//*[@id='mainmenu' or @id='menu1area']");
			if (navigationNode == null)
			{
				// As a fallback, the parent of the first anchor whose whole class attribute is
				// exactly MENU or ACTIVE is taken as the link container. The comparison is
				// case-sensitive, so class 'menu' or 'MENU ITEM' does not qualify.
				System.Xml.XmlNode testNode = doc.SelectSingleNode("//a[@class='MENU' or @class='ACTIVE']");
				if (testNode != null)
				{
					navigationNode = testNode.ParentNode;
				}
			}

			if (navigationNode != null)
			{
				MainLinksOnlyMenuParserController controller = new MainLinksOnlyMenuParserController(AdditionalUrlsProvider, ImportConfiguration, FollowChecker);
				return controller.DoParseMenu(pageInformation, navigationNode);
			}

			// When neither marker is found, the general main-links detection decides.
			return base.CheckDoHandle(pageInformation, doc);
		}

		#endregion Overrides of MenuParserDetailsBase
	}

	internal sealed class NorvoFenMenuParserDetailsUlLi : GeneralMenuParserDetailsUlLi
	{
		public NorvoFenMenuParserDetailsUlLi(Func<IAdditionalUrlsProvider> additionalUrlsProvider, HtmlImportConfiguration importConfiguration, IParserFollowChecker followChecker)
			: base(additionalUrlsProvider, importConfiguration, followChecker)
		{
		}

		#region Overrides of MenuParserDetailsBase

		public override Menu CheckDoHandle(UriResourceInformation pageInformation, System.Xml.XmlDocument doc)
		{
			// An element with id navigation wins over a ul marked mainmenu by class or id. The
			// class must equal 'mainmenu' exactly.
			System.Xml.XmlNode navigationNode = doc.SelectSingleNode("//*[@id='navigation']") ?? doc.SelectSingleNode("//ul[@class='mainmenu' or @id='mainmenu']");
			if (navigationNode == null)
			{
				return base.CheckDoHandle(pageInformation, doc);
			}

			// A wrapper such as a div is replaced by its first descendant ul. When it holds none,
			// the node becomes null and the general parser is used instead.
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
