/*
 * Default menu parser with two detail parsers: one for ul/li navigation trees and one that
 * collects the links of a main navigation container as a flat list.
 */
using System;
using MireTix.Main;
using MireTix.Parser;
using MireTix.Parser.Menu;

namespace MireTix.Discrete.General.MenuParser
{
    internal class GeneralMenuParser : MenuParserBase
    {
        public GeneralMenuParser(Func<IAdditionalUrlsProvider> additionalUrlsProvider, HtmlImportConfiguration importConfiguration, IParserFollowChecker followChecker) : base(additionalUrlsProvider, importConfiguration, followChecker)
        {
        }

        protected override MenuParserDetailsBase[] GetDetailsMenuParsers()
        {
            // The CMS-specific menu parsers merge their own detail parsers with this array.
            return new MenuParserDetailsBase[]
                    {
                        new GeneralMenuParserDetailsUlLi(AdditionalUrlsProvider,ImportConfiguration,FollowChecker),
                        new GeneralMenuParserDetailsMainLinksOnly(AdditionalUrlsProvider,ImportConfiguration,FollowChecker)
                    };
        }
    }
}
