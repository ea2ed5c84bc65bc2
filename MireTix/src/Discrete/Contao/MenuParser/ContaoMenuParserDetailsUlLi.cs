/*
 * Finds a Contao navigation list and turns its ul/li tree into a menu. Whenever the
 * Contao-specific lookup finds nothing usable, it defers to the general ul/li detail parser.
 */
using System;
using System.Xml;
using MireTix.Discrete.General.MenuParser;
using MireTix.Discrete.General.MenuParserController;
using MireTix.Helper.Xml;
using MireTix.Main;
using MireTix.Parser;
using MireTix.Results;

namespace MireTix.Discrete.Contao.MenuParser
{
    internal sealed class ContaoMenuParserDetailsUlLi : GeneralMenuParserDetailsUlLi
    {
        public ContaoMenuParserDetailsUlLi(Func<IAdditionalUrlsProvider> additionalUrlsProvider, HtmlImportConfiguration importConfiguration, IParserFollowChecker followChecker) : base(additionalUrlsProvider, importConfiguration, followChecker)
        {
        }

        public override Menu CheckDoHandle(UriResourceInformation pageInformation, XmlDocument doc)
        {
            // The element with id mainnav is tried first, then the first nav element in document
            // order.
            XmlNode menuNode = doc.SelectSingleNode("//*[@id='mainnav']") ?? doc.SelectSingleNode("//nav");
            if (menuNode == null)
            {
                return base.CheckDoHandle(pageInformation, doc);
            }
            // A found element that is not itself a ul is replaced by its first descendant ul, for
            // example a div#mainnav that wraps a ul.
            menuNode = (menuNode.IsName("ul")) ? menuNode : menuNode.SelectSingleNode(".//ul");
            if (menuNode != null)
            {
                return (new UlLiMenuParserController(AdditionalUrlsProvider, ImportConfiguration, FollowChecker)).DoParseMenu(pageInformation, menuNode);
            }
            // A mainnav or nav element without any ul falls back to the general selectors instead
            // of returning null.
            return base.CheckDoHandle(pageInformation, doc);
        }
    }
}
