/*
 * Parses the Weebly navigation under the element with id wsite-menu-default using
 * UlLiMenuParserController. It falls back to the general ul/li handling when that element, or a ul
 * within it, is missing.
 */
using System;
using System.Xml;
using MireTix.Discrete.General.MenuParser;
using MireTix.Main;
using MireTix.Parser;
using MireTix.Results;
using MireTix.Helper.Xml;
using MireTix.Discrete.General.MenuParserController;

namespace MireTix.Discrete.Weebly.MenuParser
{
    internal sealed class WeeblyMenuParserDetailsUlLi : GeneralMenuParserDetailsUlLi
    {
        public WeeblyMenuParserDetailsUlLi(Func<IAdditionalUrlsProvider> additionalUrlsProvider, HtmlImportConfiguration importConfiguration, IParserFollowChecker followChecker)
            : base(additionalUrlsProvider, importConfiguration, followChecker)
        {
        }

        public override Menu CheckDoHandle(UriResourceInformation pageInformation, XmlDocument doc)
        {
            // Unlike the WebToDate variant, this override checks no preset menu from the
            // configuration before searching.
            XmlNode navRoot = doc.SelectSingleNode("//*[@id='wsite-menu-default']");
            if (navRoot == null)
            {
                return base.CheckDoHandle(pageInformation, doc);
            }
            // The element is used directly when it is a ul; otherwise its first descendant ul is
            // taken, or null if none exists.
            navRoot = navRoot.IsName("ul") ? navRoot : navRoot.SelectSingleNode(".//ul");
            if (navRoot != null)
            {
                var ctrl = new UlLiMenuParserController(AdditionalUrlsProvider, ImportConfiguration, FollowChecker);
                return ctrl.DoParseMenu(pageInformation, navRoot);
            }
            return base.CheckDoHandle(pageInformation, doc);
        }
    }
}
