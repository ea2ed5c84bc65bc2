/*
 * Menu parser for this CMS type: it extends GeneralMenuParser by putting two Typo3-specific detail
 * parsers in front of the general ones.
 */
using System;
using MireTix.Discrete.General.MenuParser;
using MireTix.Main;
using MireTix.Parser;
using MireTix.Parser.Menu;

namespace MireTix.Discrete.Typo3.MenuParser {
	#region Subtypes
	#endregion

	#region Implementation
	internal sealed class Typo3MenuParser: GeneralMenuParser {
		#region Construction
		public Typo3MenuParser(Func<IAdditionalUrlsProvider> additionalUrlsProvider, HtmlImportConfiguration importConfiguration, IParserFollowChecker followChecker) : base(additionalUrlsProvider, importConfiguration, followChecker) {}
		#endregion


		#region Helper

		#endregion

		#region Output Handling
		protected override MenuParserDetailsBase[] GetDetailsMenuParsers() {
			// The two Typo3 detail parsers, ul/li before main-links-only, are the first argument
			// to MenuParserBase.Merge, and the general detail parsers from the base class are the
			// second.
			var parsers = MenuParserBase.Merge(new MenuParserDetailsBase[] {
					new Typo3MenuParserDetailsUlLi(AdditionalUrlsProvider, ImportConfiguration, FollowChecker),
					new Typo3MenuParserDetailsMainLinksOnly(AdditionalUrlsProvider, ImportConfiguration, FollowChecker)
			}, base.GetDetailsMenuParsers());
			return parsers;
		}
		#endregion
	}
	#endregion


	#region Helper
	#endregion
}
