/*
 * Menu parser for Webnode pages that adds two Webnode detail parsers, one for ul/li menus and one
 * for main links. MenuParserBase.Merge combines them with the base class's general detail parsers,
 * and all share the same URL provider, configuration and follow checker.
 */
using System;
using MireTix.Discrete.General.MenuParser;
using MireTix.Main;
using MireTix.Parser;
using MireTix.Parser.Menu;

namespace MireTix.Discrete.Webnode.MenuParser
{
    internal sealed class WebnodeMenuParser : GeneralMenuParser
    {
        public WebnodeMenuParser(Func<IAdditionalUrlsProvider> additionalUrlsProvider,
            HtmlImportConfiguration importConfiguration, IParserFollowChecker followChecker)
            : base(additionalUrlsProvider, importConfiguration, followChecker)
        {
        }

        protected override MenuParserDetailsBase[] GetDetailsMenuParsers()
        {
            return MenuParserBase.Merge(
                new MenuParserDetailsBase[]
                {
                    new WebnodeMenuParserDetailsUlLi(AdditionalUrlsProvider, ImportConfiguration, FollowChecker),
                    new WebnodeMenuParserDetailsMainLinksOnly(AdditionalUrlsProvider, ImportConfiguration, FollowChecker)
                }, base.GetDetailsMenuParsers());
        }
    }
}
