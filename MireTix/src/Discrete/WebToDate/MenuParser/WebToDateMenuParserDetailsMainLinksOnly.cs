/*
 * Detects a WebToDate navigation container and parses its links with
 * MainLinksOnlyMenuParserController. A menu preset in the configuration is returned unchanged, and
 * the general main-links-only handling runs when no known container div is found.
 */
using System;
using System.Xml;
using MireTix.Discrete.General.MenuParserController;
using MireTix.Discrete.General.MenuParser;
using MireTix.Main;
using MireTix.Parser;
using MireTix.Results;

namespace MireTix.Discrete.WebToDate.MenuParser
{
    internal sealed class WebToDateMenuParserDetailsMainLinksOnly : GeneralMenuParserDetailsMainLinksOnly
    {
        public WebToDateMenuParserDetailsMainLinksOnly(Func<IAdditionalUrlsProvider> additionalUrlsProvider, HtmlImportConfiguration importConfiguration, IParserFollowChecker followChecker)
            : base(additionalUrlsProvider, importConfiguration, followChecker)
        {
        }

        public override Menu CheckDoHandle(UriResourceInformation pageInformation, XmlDocument doc)
        {
            if (ImportConfiguration.MenuToUse != null)
            {
                return ImportConfiguration.MenuToUse; // so an existing menu will be used for local parsing
            }

            // Only div elements match, by one of the listed ids or the exact class navbox; id
            // tests are case-sensitive, which is why both menubar and menuBar appear. The first
            // match in document order is used.
            XmlNode navRoot =
                doc.SelectSingleNode(
                    ".//div[@id='menubar' or @id='maintopic' or @id='menuBar' or @id='kaleido' or @id='menue' or @id='navbox' or @class='navbox' or @id='nav']");
            if (navRoot != null)
            {
                var ctrl = new MainLinksOnlyMenuParserController(AdditionalUrlsProvider, ImportConfiguration, FollowChecker);
                return ctrl.DoParseMenu(pageInformation, navRoot);
            }
            return base.CheckDoHandle(pageInformation, doc);
        }
    }
}
