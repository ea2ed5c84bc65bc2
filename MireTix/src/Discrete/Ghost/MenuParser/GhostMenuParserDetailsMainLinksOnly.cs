/*
 * Ghost main-links-only menu parser with no behavior of its own; it passes the provider,
 * configuration and follow checker straight to GeneralMenuParserDetailsMainLinksOnly.
 */
using System;
using MireTix.Discrete.General.MenuParser;
using MireTix.Main;
using MireTix.Parser;

namespace MireTix.Discrete.Ghost.MenuParser
{
    internal sealed class GhostMenuParserDetailsMainLinksOnly : GeneralMenuParserDetailsMainLinksOnly
    {
        public GhostMenuParserDetailsMainLinksOnly(Func<IAdditionalUrlsProvider> additionalUrlsProvider, HtmlImportConfiguration importConfiguration, IParserFollowChecker followChecker) : base(additionalUrlsProvider, importConfiguration, followChecker)
        {
        }
    }
}
