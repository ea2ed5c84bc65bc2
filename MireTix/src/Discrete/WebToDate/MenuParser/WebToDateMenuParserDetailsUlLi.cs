/*
 * Finds a WebToDate navigation list and parses it with UlLiMenuParserController. A preset menu
 * from the configuration is returned unchanged; otherwise a known menu element is narrowed to a
 * ul, and the general ul/li handling runs when either step finds nothing.
 */
using System;
using System.Xml;
using MireTix.Discrete.General.MenuParserController;
using MireTix.Discrete.General.MenuParser;
using MireTix.Main;
using MireTix.Parser;
using MireTix.Results;
using MireTix.Helper.Xml;

namespace MireTix.Discrete.WebToDate.MenuParser
{
    internal sealed class WebToDateMenuParserDetailsUlLi : GeneralMenuParserDetailsUlLi
    {
        public WebToDateMenuParserDetailsUlLi(Func<IAdditionalUrlsProvider> additionalUrlsProvider, HtmlImportConfiguration importConfiguration, IParserFollowChecker followChecker)
            : base(additionalUrlsProvider, importConfiguration, followChecker)
        {
        }

        public override Menu CheckDoHandle(UriResourceInformation pageInformation, XmlDocument doc)
        {
            if (ImportConfiguration.MenuToUse != null)
            {
                return ImportConfiguration.MenuToUse; // so an existing menu will be used for local parsing
            }

            XmlNode navRoot = doc.SelectSingleNode("//*[@id='menu' or @class='menu' or @id='maintopic' or @id='nav' or @id='megadrop' or @id='mainNavi' or @id='mainnavi' or @id='headernavi' or @id='pm']");
            if (navRoot == null)
            {
                return base.CheckDoHandle(pageInformation, doc);
            }
            else
            {
                // A matched ul is kept as is; otherwise its first descendant ul is used, so a div
                // with id nav wrapping a ul yields that ul, and a match with no ul becomes null.
                navRoot = navRoot.IsName("ul") ? navRoot : navRoot.SelectSingleNode(".//ul");
            }
            if (navRoot != null)
            {
                var ctrl = new UlLiMenuParserController(AdditionalUrlsProvider, ImportConfiguration, FollowChecker);
                return ctrl.DoParseMenu(pageInformation, navRoot);
            }
            return base.CheckDoHandle(pageInformation, doc);
        }
    }
}
