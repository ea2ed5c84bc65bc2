/*
 * Menu parser for IWeb sites that adds the IWeb ul/li and main-links details parsers to the
 * general ones. It can also build a menu straight from Atom feed links, writing the result into
 * ImportConfiguration.MenuToUse, which the feed handling in IWebDiscrete relies on.
 */
using System;
using System.Collections.Generic;
using MireTix.Discrete.General.MenuParser;
using MireTix.Main;
using MireTix.Parser;
using MireTix.Parser.Menu;
using MireTix.Results;

namespace MireTix.Discrete.IWeb.MenuParser
{
	/// <summary>
	/// IWeb specific menu parser.
	/// </summary>
	internal sealed class IWebMenuParser : GeneralMenuParser
	{
		public IWebMenuParser(Func<IAdditionalUrlsProvider> additionalUrlsProvider, HtmlImportConfiguration importConfiguration, IParserFollowChecker followChecker) : base(additionalUrlsProvider, importConfiguration, followChecker)
		{
		}

		/// <inheritdoc />
		protected override MenuParserDetailsBase[] GetDetailsMenuParsers()
		{
			// The IWeb details parsers are passed to Merge ahead of the inherited list.
			return Merge(new MenuParserDetailsBase[] { new IWebMenuParserDetailsUlLi(AdditionalUrlsProvider, ImportConfiguration, FollowChecker), new IWebMenuParserDetailsMainLinksOnly(AdditionalUrlsProvider, ImportConfiguration, FollowChecker) }, base.GetDetailsMenuParsers());
		}

		/// <summary>
		/// Parses menu purely from <paramref name="menuLinks"/>.
		/// </summary>
		public void ParseDirectlyFromAtom(IEnumerable<UriResourceInformation> menuLinks)
		{
			// A menu that is already chosen is never overwritten. A flat menu is built with every
			// link as a parentless root item, with duplicates filtered by
			// MenuHelper.AddIfNotPresent, and it is stored only if at least one item was added.
			if (ImportConfiguration.MenuToUse == null)
			{
				var menu = new Menu();
				foreach (var uriResourceInformation in menuLinks)
				{
					var item = new MenuItem(null, uriResourceInformation);
					MenuHelper.AddIfNotPresent(menu.AllItems, item);
					MenuHelper.AddIfNotPresent(menu.RootItems, item);
				}

				if (menu.AllItems.Count > 0)
				{
					ImportConfiguration.MenuToUse = menu;
				}
			}
		}
	}
}
