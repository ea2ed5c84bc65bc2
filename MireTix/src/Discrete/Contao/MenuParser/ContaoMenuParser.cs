/*
 * Builds the Contao menu parser by combining two Contao-specific detail parsers with the general
 * ones from the base class.
 */
using System;
using System.Linq;
using MireTix.Discrete.General.MenuParser;
using MireTix.Main;
using MireTix.Parser;
using MireTix.Parser.Menu;

namespace MireTix.Discrete.Contao.MenuParser
{
    internal sealed class ContaoMenuParser : GeneralMenuParser
    {
        public ContaoMenuParser(Func<IAdditionalUrlsProvider> additionalUrlsProvider, HtmlImportConfiguration importConfiguration, IParserFollowChecker followChecker) : base(additionalUrlsProvider, importConfiguration, followChecker)
        {
        }

        protected override MenuParserDetailsBase[] GetDetailsMenuParsers()
        {
            // The Contao ul/li and main-links parsers go to Merge as its first argument, ahead of
            // the base list, and the merged sequence becomes an array.
            return Merge(new MenuParserDetailsBase[]
                    {
                        new ContaoMenuParserDetailsUlLi(AdditionalUrlsProvider,ImportConfiguration,FollowChecker),
                        new ContaoMenuParserDetailsMainLinksOnly(AdditionalUrlsProvider,ImportConfiguration,FollowChecker)
                    }, base.GetDetailsMenuParsers()).ToArray();
        }
    }
}
