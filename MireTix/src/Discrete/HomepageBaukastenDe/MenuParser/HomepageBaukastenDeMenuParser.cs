/*
 * Menu parser for this CMS that combines its own ul/li and main-links-only detail parsers with the
 * list from GeneralMenuParser.
 */
using System;
using MireTix.Discrete.General.MenuParser;
using MireTix.Main;
using MireTix.Parser;
using MireTix.Parser.Menu;

namespace MireTix.Discrete.HomepageBaukastenDe.MenuParser
{
    internal sealed class HomepageBaukastenDeMenuParser : GeneralMenuParser
    {
        public HomepageBaukastenDeMenuParser(Func<IAdditionalUrlsProvider> additionalUrlsProvider, HtmlImportConfiguration importConfiguration, IParserFollowChecker followChecker) : base(additionalUrlsProvider, importConfiguration, followChecker)
        {
        }

        protected override MenuParserDetailsBase[] GetDetailsMenuParsers()
        {
            // Both parsers for this CMS share this parser's provider, configuration and follow
            // checker; the base list is the second argument to Merge.
            return Merge(
                new MenuParserDetailsBase[]
                {
                    new HomepageBaukastenDeMenuParserDetailsUlLi(AdditionalUrlsProvider, ImportConfiguration, FollowChecker),
                    new HomepageBaukastenDeMenuParserDetailsMainLinksOnly (AdditionalUrlsProvider, ImportConfiguration, FollowChecker)
                },
                base.GetDetailsMenuParsers());
        }
    }
}
