/*
 * Main-links-only menu parser for this CMS that adds no behavior and passes its provider,
 * configuration and follow checker on to GeneralMenuParserDetailsMainLinksOnly.
 */
using System;
using MireTix.Discrete.General.MenuParser;
using MireTix.Main;
using MireTix.Parser;

namespace MireTix.Discrete.HomepageBaukastenDe.MenuParser
{
    internal sealed class HomepageBaukastenDeMenuParserDetailsMainLinksOnly : GeneralMenuParserDetailsMainLinksOnly
    {
        public HomepageBaukastenDeMenuParserDetailsMainLinksOnly(Func<IAdditionalUrlsProvider> additionalUrlsProvider, HtmlImportConfiguration importConfiguration, IParserFollowChecker followChecker) : base(additionalUrlsProvider, importConfiguration, followChecker)
        {
        }
    }
}
