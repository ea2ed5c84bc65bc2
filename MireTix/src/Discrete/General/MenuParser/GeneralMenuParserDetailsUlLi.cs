/*
 * Locates a navigation list by common ids and classes, or failing those the first nav element, and
 * parses its ul/li tree with UlLiMenuParserController.
 */
using System;
using System.Xml;
using MireTix.Discrete.General.MenuParserController;
using MireTix.Helper.Xml;
using MireTix.Main;
using MireTix.Parser;
using MireTix.Parser.Menu;
using MireTix.Results;

namespace MireTix.Discrete.General.MenuParser
{
    internal class GeneralMenuParserDetailsUlLi : MenuParserDetailsBase
    {
        public GeneralMenuParserDetailsUlLi(Func<IAdditionalUrlsProvider> additionalUrlsProvider, HtmlImportConfiguration importConfiguration, IParserFollowChecker followChecker) : base(additionalUrlsProvider, importConfiguration, followChecker)
        {
        }

        public override Menu CheckDoHandle(UriResourceInformation pageInformation, XmlDocument doc)
        {
            // Comparisons are exact whole-value matches, so class="navbar fixed" is missed and
            // only the nav fallback can catch it.
            XmlNode menuNode = doc.SelectSingleNode("//*[@class='navigation' or @id='navigation' or @id='MenuBar1' or @id='main_nav_list' or @class='topmenu' or @class='mainNav' or @class='navbar' or @id='imMnMn']") ?? doc.SelectSingleNode("//nav");
            if (menuNode == null)
            {
                // Null tells the caller that this parser does not handle the page.
                return null;
            }
            // If the selected wrapper holds no ul, the result is null, even if another candidate
            // element would have one.
            menuNode = (menuNode.IsName("ul")) ? menuNode : menuNode.SelectSingleNode(".//ul");
            if (menuNode != null)
            {
                return (new UlLiMenuParserController(AdditionalUrlsProvider, ImportConfiguration, FollowChecker)).DoParseMenu(pageInformation, menuNode);
            }
            return null;
        }
    }
}
