/*
 * Builds a single-level menu from the links inside a container node. A ResourceParser extracts
 * link information from the node's markup, and each anchor becomes a root item with no parent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using MireTix.Main;
using MireTix.Parser;
using MireTix.Results;

namespace MireTix.Discrete.General.MenuParserController
{
    internal class MainLinksOnlyMenuParserController
    {
        private readonly Func<IAdditionalUrlsProvider> _additionalUrlsProvider;

        private HtmlImportConfiguration ImportConfiguration { get; }

        private IParserFollowChecker FollowChecker { get; }

        public MainLinksOnlyMenuParserController(Func<IAdditionalUrlsProvider> additionalUrlsProvider, HtmlImportConfiguration importConfiguration, IParserFollowChecker followChecker)
        {
            _additionalUrlsProvider = additionalUrlsProvider;
            ImportConfiguration = importConfiguration;
            FollowChecker = followChecker;
        }

        public Menu DoParseMenu(UriResourceInformation pageInformation, XmlNode node)
        {
            // When no links are found, the result is an empty menu, not null.
            var menu = new Menu();
            UriResourceInformation[] linkInformations = getLinkInfos(pageInformation, node);
            if (linkInformations != null && linkInformations.Length != 0)
            {
                foreach (UriResourceInformation linkInfo in linkInformations)
                {
                    // Only entries whose element type is a become menu items, and other extracted
                    // resources are skipped.
                    if (linkInfo.IsElementType("a"))
                    {
                        var menuItem = new MenuItem(null, linkInfo);
                        // Each item goes into both AllItems and RootItems, because this flat menu
                        // has no child levels.
                        MenuHelper.AddIfNotPresent(menu.AllItems, menuItem);
                        MenuHelper.AddIfNotPresent(menu.RootItems, menuItem);
                    }
                }
            }
            return menu;
        }

        private UriResourceInformation[] getLinkInfos(UriResourceInformation pageInformation, XmlNode aNode)
        {
            // The parser reads OuterXml, so the container's own element is part of the input,
            // unlike the InnerXml used by the ul/li controller.
            var resourceParser = new ResourceParser(_additionalUrlsProvider, ImportConfiguration, FollowChecker, pageInformation, aNode.OuterXml, 50000);
            List<UriResourceInformation> list = resourceParser.ExtractLinksFromHtml(true);
            if (list != null && list.Count > 0)
            {
                return list.ToArray();
            }
            // A null or empty link list is reported as null, which DoParseMenu treats the same as
            // no links.
            return null;
        }
    }
}
