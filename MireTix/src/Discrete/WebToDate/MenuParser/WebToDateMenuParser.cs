/*
 * Sets up the WebToDate menu parser with two detail parsers, both given the same URL provider
 * factory, import configuration and follow checker.
 */
using System;
using MireTix.Main;
using MireTix.Parser;
using MireTix.Parser.Menu;

namespace MireTix.Discrete.WebToDate.MenuParser
{
    internal sealed class WebToDateMenuParser : MenuParserBase
    {
        public WebToDateMenuParser(Func<IAdditionalUrlsProvider> additionalUrlsProvider, HtmlImportConfiguration importConfiguration, IParserFollowChecker followChecker)
            : base(additionalUrlsProvider, importConfiguration, followChecker)
        {
        }

        /// <summary>
        /// Gets the details menu parsers.
        /// </summary>
        /// <returns>all menu parser details to parsed.</returns>
        protected override MenuParserDetailsBase[] GetDetailsMenuParsers()
        {
            // Unlike the Weebly parser, this list is not merged with base parsers; it holds only
            // the ul/li parser followed by the main-links-only parser.
            return new MenuParserDetailsBase[]
					{
                        new WebToDateMenuParserDetailsUlLi(AdditionalUrlsProvider, ImportConfiguration, FollowChecker), 
                        new WebToDateMenuParserDetailsMainLinksOnly(AdditionalUrlsProvider, ImportConfiguration, FollowChecker),
					};
        }
    }
}
