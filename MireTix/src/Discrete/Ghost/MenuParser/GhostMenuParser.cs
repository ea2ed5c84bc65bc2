/*
 * Ghost menu parser whose list of detail parsers combines two Ghost parsers with those of
 * GeneralMenuParser.
 */
using System;
using MireTix.Discrete.General.MenuParser;
using MireTix.Main;
using MireTix.Parser;
using MireTix.Parser.Menu;

namespace MireTix.Discrete.Ghost.MenuParser
{
    internal sealed class GhostMenuParser : GeneralMenuParser
    {
        public GhostMenuParser(Func<IAdditionalUrlsProvider> additionalUrlsProvider, HtmlImportConfiguration importConfiguration, IParserFollowChecker followChecker) : base(additionalUrlsProvider, importConfiguration, followChecker)
        {
        }

        protected override MenuParserDetailsBase[] GetDetailsMenuParsers ()
        {
            // The Ghost parsers are the first argument to Merge and the base list is the second;
            // each Ghost parser gets the same provider, configuration and follow checker that this
            // parser holds.
            return Merge(
                new MenuParserDetailsBase[]
                {
                    new GhostMenuParserDetailsUlLi(AdditionalUrlsProvider, ImportConfiguration, FollowChecker),
                    new GhostMenuParserDetailsMainLinksOnly (AdditionalUrlsProvider, ImportConfiguration, FollowChecker)
                },
                base.GetDetailsMenuParsers());
        }
    }
}
