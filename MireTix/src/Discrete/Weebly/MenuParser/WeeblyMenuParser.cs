/*
 * Supplies the menu detail parsers for Weebly sites: a Weebly ul/li parser and a Weebly
 * main-links-only parser, combined with the general parser's list.
 */
using System;
using MireTix.Discrete.General.MenuParser;
using MireTix.Main;
using MireTix.Parser;
using MireTix.Parser.Menu;

namespace MireTix.Discrete.Weebly.MenuParser
{
    internal sealed class WeeblyMenuParser : GeneralMenuParser
    {
        public WeeblyMenuParser(Func<IAdditionalUrlsProvider> additionalUrlsProvider, HtmlImportConfiguration importConfiguration, IParserFollowChecker followChecker)
            : base(additionalUrlsProvider, importConfiguration, followChecker)
        {
        }

        protected override MenuParserDetailsBase[] GetDetailsMenuParsers()
        {
            // The Weebly parsers are passed to Merge first and the general ones second; both new
            // parsers share the URL provider factory, configuration and follow checker.
            return Merge( new MenuParserDetailsBase[]
					{
                        new WeeblyMenuParserDetailsUlLi(AdditionalUrlsProvider, ImportConfiguration, FollowChecker), 
                        new WeeblyMenuParserDetailsMainLinksOnly(AdditionalUrlsProvider, ImportConfiguration, FollowChecker),
					}, base.GetDetailsMenuParsers());
        }
    }
}
