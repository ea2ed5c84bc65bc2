/*
 * Reads Ghost navigation: it finds the main menu container, picks the ul inside it and hands that
 * ul to UlLiMenuParserController, falling back to the general ul/li parser when nothing fits.
 */
using System;
using System.Xml;
using MireTix.Discrete.General.MenuParser;
using MireTix.Discrete.General.MenuParserController;
using MireTix.Helper.Xml;
using MireTix.Main;
using MireTix.Parser;
using MireTix.Results;

namespace MireTix.Discrete.Ghost.MenuParser
{
    internal sealed class GhostMenuParserDetailsUlLi : GeneralMenuParserDetailsUlLi
    {
        public GhostMenuParserDetailsUlLi(Func<IAdditionalUrlsProvider> additionalUrlsProvider, HtmlImportConfiguration importConfiguration, IParserFollowChecker followChecker) : base(additionalUrlsProvider, importConfiguration, followChecker)
        {
        }

        /// <summary>
        /// Padding the normalized class with spaces matches 'menu' only as a whole class token:
        /// class="nav  menu" becomes " nav menu " and matches, while "main-menu" does not.
        /// </summary>
        private const string xpathMenuMain = "//*[@id='menu-main' or contains(concat(' ', normalize-space(@class), ' '), ' menu ')]";

        public override Menu CheckDoHandle(UriResourceInformation pageInformation, XmlDocument doc)
        {
            XmlNode foundNode = doc.SelectSingleNode(xpathMenuMain);
            if (foundNode == null)
            {
                return base.CheckDoHandle(pageInformation, doc);
            }

            // Uses the match itself when it is a ul, otherwise its first descendant ul.
            foundNode = XmlHelper.IsName(foundNode, "ul") ? foundNode : foundNode.SelectSingleNode(".//ul");

            if (foundNode != null)
            {
                UlLiMenuParserController controller = new UlLiMenuParserController(AdditionalUrlsProvider, ImportConfiguration, FollowChecker);
                return controller.DoParseMenu(pageInformation, foundNode);
            }

            // Only the first matching container is tried; if it holds no ul, the general parser
            // handles the page.
            return base.CheckDoHandle(pageInformation, doc);
        }
    }
}
