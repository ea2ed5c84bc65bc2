/*
 * Webnode variant of the main-links-only detail parser that adds no behavior and only passes the
 * URL provider, configuration and follow checker to the general base.
 */
using System;
using MireTix.Discrete.General.MenuParser;
using MireTix.Main;
using MireTix.Parser;

namespace MireTix.Discrete.Webnode.MenuParser
{
    internal sealed class WebnodeMenuParserDetailsMainLinksOnly : GeneralMenuParserDetailsMainLinksOnly
    {
        public WebnodeMenuParserDetailsMainLinksOnly(Func<IAdditionalUrlsProvider> additionalUrlsProvider,
            HtmlImportConfiguration importConfiguration, IParserFollowChecker followChecker)
            : base(additionalUrlsProvider, importConfiguration, followChecker)
        {
        }
    }
}
