/*
 * Converts a ul element into a menu tree. Each direct li becomes a root item, and parseLiNode
 * recurses into the ul/li beneath each li to attach child items. Each item's link is the first
 * entry ResourceParser extracts from the li's inner markup. Items are registered in the shared
 * Menu's AllItems as they are built, and roots are also added to RootItems.
 */
using System;
using System.Xml;
using MireTix.Main;
using MireTix.Parser;
using MireTix.Results;

namespace MireTix.Discrete.General.MenuParserController
{
    internal class UlLiMenuParserController
    {
        private readonly Func<IAdditionalUrlsProvider> _additionalUrlsProvider;

        private HtmlImportConfiguration ImportConfiguration { get; }

        private IParserFollowChecker FollowChecker { get; }

        public UlLiMenuParserController(Func<IAdditionalUrlsProvider> additionalUrlsProvider, HtmlImportConfiguration importConfiguration, IParserFollowChecker followChecker)
        {
            _additionalUrlsProvider = additionalUrlsProvider;
            ImportConfiguration = importConfiguration;
            FollowChecker = followChecker;
        }

        public Menu DoParseMenu(UriResourceInformation pageInformation, XmlNode ulNode)
        {
            var menu = new Menu();
            // Only direct li children count here, and deeper li elements are reached through
            // recursion.
            XmlNodeList liNodes = ulNode.SelectNodes("li");
            if (liNodes != null)
            {
                foreach (XmlNode liNode in liNodes)
                {
                    MenuItem menuItem = parseLiNode(menu, pageInformation, liNode, null);
                    if (menuItem != null)
                    {
                        // Roots reach AllItems after their descendants, so for Home > About > Team
                        // the order is Team, About, Home.
                        MenuHelper.AddIfNotPresent(menu.AllItems, menuItem);
                        MenuHelper.AddIfNotPresent(menu.RootItems, menuItem);
                    }
                }
            }
            return menu;
        }

        private MenuItem parseLiNode(Menu menu, UriResourceInformation pageInformation, XmlNode liNode, MenuItem parentMenuItem)
        {
            UriResourceInformation info = getLinkInfo(pageInformation, liNode);
            if (info == null)
            {
                // An li without a link returns null, and its whole subtree is dropped.
                return null;
            }
            var menuItem = new MenuItem(parentMenuItem, info);
            // Only li elements inside a ul that is a direct child of this li become children.
            XmlNodeList childLis = liNode.SelectNodes("ul/li");
            if (childLis != null)
            {
                foreach (XmlNode childLiNode in childLis)
                {
                    MenuItem childMeuItem = parseLiNode(menu, pageInformation, childLiNode, menuItem);
                    if (childMeuItem != null)
                    {
                        MenuHelper.AddIfNotPresent(menuItem.ChildItems, childMeuItem);
                        MenuHelper.AddIfNotPresent(menu.AllItems, childMeuItem);
                    }
                }
            }
            return menuItem;
        }

        private UriResourceInformation getLinkInfo(UriResourceInformation pageInformation, XmlNode liNode)
        {
            // InnerXml includes nested lists, so for an li with no anchor of its own, as in
            // <li><span>A</span><ul><li><a href='/b'>B</a></li></ul></li>, the parsed link can be
            // /b from the sublist.
            var resourceParser = new ResourceParser(_additionalUrlsProvider, ImportConfiguration, FollowChecker, pageInformation, liNode.InnerXml, 50000);
            var list = resourceParser.ExtractLinksFromHtml(true);
            if (list != null && list.Count > 0)
            {
                return list[0];
            }
            return null;
        }
    }
}
