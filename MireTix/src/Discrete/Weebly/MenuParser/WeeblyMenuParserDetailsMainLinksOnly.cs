/*
 * A Weebly main-links-only detail parser with no behavior of its own; the constructor forwards the
 * URL provider factory, import configuration and follow checker to the general version.
 */
using System;
using MireTix.Discrete.General.MenuParser;
using MireTix.Main;
using MireTix.Parser;

namespace MireTix.Discrete.Weebly.MenuParser
{
    internal sealed class WeeblyMenuParserDetailsMainLinksOnly : GeneralMenuParserDetailsMainLinksOnly
    {
        public WeeblyMenuParserDetailsMainLinksOnly(Func<IAdditionalUrlsProvider> additionalUrlsProvider, HtmlImportConfiguration importConfiguration, IParserFollowChecker followChecker)
            : base(additionalUrlsProvider, importConfiguration, followChecker)
        {
        }
    }
}
