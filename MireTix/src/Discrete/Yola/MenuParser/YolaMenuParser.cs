/*
 * Menu parser for this CMS. It merges its UL/LI and main-links detail parsers with the general
 * ones. Only the UL/LI parser adds site logic: it starts from an element classed exactly
 * sys_navigation, narrows it to a ul, and parses it through the UL/LI controller.
 */
using System;
using MireTix.Discrete.General.MenuParser;
using MireTix.Discrete.General.MenuParserController;
using MireTix.Main;
using MireTix.Parser;
using MireTix.Parser.Menu;

namespace MireTix.Discrete.Yola.MenuParser
{
	internal sealed class YolaMenuParser : GeneralMenuParser
	{
		public YolaMenuParser(Func<IAdditionalUrlsProvider> additionalUrlsProvider, HtmlImportConfiguration importConfiguration, IParserFollowChecker followChecker)
			: base(additionalUrlsProvider, importConfiguration, followChecker)
		{
		}

		#region Overrides of MenuParserBase

		/// <summary>
		/// The site-specific parsers go into Merge before the general list, UL/LI first.
		/// </summary>
		protected override MenuParserDetailsBase[] GetDetailsMenuParsers()
		{
			return Merge(
				new MenuParserDetailsBase[]
					{
						new YolaMenuParserDetailsUlLi(AdditionalUrlsProvider, ImportConfiguration, FollowChecker),
						new YolaMenuParserDetailsMainLinksOnly(AdditionalUrlsProvider, ImportConfiguration, FollowChecker)
					}, base.GetDetailsMenuParsers());
		}

		#endregion Overrides of MenuParserBase
	}

	/// <summary>
	/// Adds no behavior to the general main-links detection.
	/// </summary>
	internal sealed class YolaMenuParserDetailsMainLinksOnly : GeneralMenuParserDetailsMainLinksOnly
	{
		public YolaMenuParserDetailsMainLinksOnly(Func<IAdditionalUrlsProvider> additionalUrlsProvider, HtmlImportConfiguration importConfiguration, IParserFollowChecker followChecker)
			: base(additionalUrlsProvider, importConfiguration, followChecker)
		{
		}
	}

	internal sealed class YolaMenuParserDetailsUlLi : GeneralMenuParserDetailsUlLi
	{
		public YolaMenuParserDetailsUlLi(Func<IAdditionalUrlsProvider> additionalUrlsProvider, HtmlImportConfiguration importConfiguration, IParserFollowChecker followChecker)
			: base(additionalUrlsProvider, importConfiguration, followChecker)
		{
		}

		#region Overrides of MenuParserDetailsBase

		public override Results.Menu CheckDoHandle(UriResourceInformation pageInformation, System.Xml.XmlDocument doc)
		{
			// The class attribute must equal 'sys_navigation' exactly, so a second class token
			// makes the general parser handle the page.
			System.Xml.XmlNode navigationNode = doc.SelectSingleNode("//*[@class='sys_navigation']");
			if (navigationNode == null)
			{
				return base.CheckDoHandle(pageInformation, doc);
			}

			// A non-ul container is replaced by its first descendant ul, or by null when it has
			// none.
			if (!MireTix.Helper.Xml.XmlHelper.IsName(navigationNode, "ul"))
			{
				navigationNode = navigationNode.SelectSingleNode(".//ul");
			}

			if (navigationNode != null)
			{
				UlLiMenuParserController controller = new UlLiMenuParserController(AdditionalUrlsProvider, ImportConfiguration, FollowChecker);
				return controller.DoParseMenu(pageInformation, navigationNode);
			}

			// Reached only when the navigation element holds no ul.
			return base.CheckDoHandle(pageInformation, doc);
		}

		#endregion Overrides of MenuParserDetailsBase
	}
}
