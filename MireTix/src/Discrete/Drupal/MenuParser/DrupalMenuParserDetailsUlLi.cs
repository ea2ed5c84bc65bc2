/*
 * Finds a Drupal navigation list and parses its ul/li tree into a menu. When no suitable list is
 * found, it falls back to the general ul/li detail parser.
 */
using System;
using MireTix.Discrete.General.MenuParser;
using MireTix.Discrete.General.MenuParserController;
using MireTix.Helper.Xml;
using MireTix.Main;
using MireTix.Parser;

namespace MireTix.Discrete.Drupal.MenuParser
{
    internal sealed class DrupalMenuParserDetailsUlLi : GeneralMenuParserDetailsUlLi
    {
        public DrupalMenuParserDetailsUlLi(Func<IAdditionalUrlsProvider> additionalUrlsProvider, HtmlImportConfiguration importConfiguration, IParserFollowChecker followChecker) : base(additionalUrlsProvider, importConfiguration, followChecker)
        {
        }

        public override Results.Menu CheckDoHandle(UriResourceInformation pageInformation, System.Xml.XmlDocument doc)
        {
            // The first query matches nice-menu as a whole class token: class="menu nice-menu"
            // becomes " menu nice-menu " and matches, while nice-menus does not. The fallback
            // query needs the class to equal navigation exactly.
            System.Xml.XmlNode menuNode = doc.SelectSingleNode("//*[contains(concat(' ', normalize-space(@class), ' '), ' nice-menu ')]") ?? doc.SelectSingleNode("//*[@class='navigation']");
            if (menuNode == null)
            {
                return base.CheckDoHandle(pageInformation, doc);
            }
            // A matched wrapper that is not a ul is replaced by its first descendant ul. If it has
            // none, the general parser is tried.
            menuNode = (menuNode.IsName("ul")) ? menuNode : menuNode.SelectSingleNode(".//ul");
            if (menuNode != null)
            {
                return (new UlLiMenuParserController(AdditionalUrlsProvider, ImportConfiguration, FollowChecker)).DoParseMenu(pageInformation, menuNode);
            }
            return base.CheckDoHandle(pageInformation, doc);
        }
    }
}
