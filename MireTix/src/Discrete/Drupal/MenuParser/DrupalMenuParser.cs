/*
 * Builds the Drupal menu parser by combining two Drupal-specific detail parsers with the general
 * ones from the base class.
 */
using System;
using System.Linq;
using MireTix.Discrete.General.MenuParser;
using MireTix.Main;
using MireTix.Parser;
using MireTix.Parser.Menu;

namespace MireTix.Discrete.Drupal.MenuParser
{
    internal sealed class DrupalMenuParser : GeneralMenuParser
    {
        public DrupalMenuParser(Func<IAdditionalUrlsProvider> additionalUrlsProvider, HtmlImportConfiguration importConfiguration, IParserFollowChecker followChecker) : base(additionalUrlsProvider, importConfiguration, followChecker)
        {
        }

        protected override MenuParserDetailsBase[] GetDetailsMenuParsers()
        {
            // The Drupal ul/li and main-links parsers go to Merge as its first argument, ahead of
            // the base list, and the merged sequence becomes an array.
            return Merge(new MenuParserDetailsBase[]
                    {
                        new DrupalMenuParserDetailsUlLi(AdditionalUrlsProvider,ImportConfiguration,FollowChecker),
                        new DrupalMenuParserDetailsMainLinksOnly(AdditionalUrlsProvider,ImportConfiguration,FollowChecker)
                    }, base.GetDetailsMenuParsers()).ToArray();
        }
    }
}
