/*
 * Locates a navigation container by common ids and classes and collects its links into a flat menu
 * through MainLinksOnlyMenuParserController.
 */
using System;
using System.Xml;
using MireTix.Discrete.General.MenuParserController;
using MireTix.Helper.Xml;
using MireTix.Helper.Xslt;
using MireTix.Main;
using MireTix.Parser;
using MireTix.Parser.Menu;
using MireTix.Results;

namespace MireTix.Discrete.General.MenuParser
{
    internal class GeneralMenuParserDetailsMainLinksOnly : MenuParserDetailsBase
    {
        public GeneralMenuParserDetailsMainLinksOnly(Func<IAdditionalUrlsProvider> additionalUrlsProvider, HtmlImportConfiguration importConfiguration, IParserFollowChecker followChecker) : base(additionalUrlsProvider, importConfiguration, followChecker)
        {
        }

        public override Menu CheckDoHandle(UriResourceInformation pageInformation, XmlDocument doc)
        {
            // The class regex runs only when the fixed id and exact-class list finds nothing.
            // \bnav\b matches class="top nav" or "nav-main" but not "navbar", and its z prefix
            // comes from the XPathHelper function context.
            XmlNode menuNode = doc.SelectSingleNode("//*[@id='menu' or @class='menu' or @id='maintopic' or @id='nav' or @id='megadrop' or @id='mainNavi' or @id='mainnavi' or @id='headernavi' or @id='pm']") ?? doc.SelectSingleNode( "//*[z:is-regex-match(@class, '\\bnav\\b')]", XPathHelper.GetCommonFunctionsContext());
            if (menuNode != null)
            {
                return (new MainLinksOnlyMenuParserController(AdditionalUrlsProvider, ImportConfiguration, FollowChecker)).DoParseMenu(pageInformation, menuNode);
            }
            // Null means this parser found no container.
            return null;
        }
    }
}
