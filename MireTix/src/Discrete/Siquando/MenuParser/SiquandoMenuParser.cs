/*
 * Builds the menu parser for this CMS type by handing MenuParserBase its two detail parsers, each
 * created with the same URL provider factory, import configuration and follow checker.
 */
using System;
using MireTix.Main;
using MireTix.Parser;
using MireTix.Parser.Menu;

namespace MireTix.Discrete.Siquando.MenuParser {
	#region Subtypes
	#endregion

	#region Implementation
	internal sealed class SiquandoMenuParser: MenuParserBase {
		#region Construction
		public SiquandoMenuParser(Func<IAdditionalUrlsProvider> additionalUrlsProvider, HtmlImportConfiguration importConfiguration, IParserFollowChecker followChecker) : base(additionalUrlsProvider, importConfiguration, followChecker) {}
		#endregion


		#region Output Handling
		/// <summary>
		/// Only these two detail parsers are returned, the ul/li one first and the main-links-only
		/// one second; no detail parsers from the base class are added.
		/// </summary>
		protected override MenuParserDetailsBase[] GetDetailsMenuParsers() {
			return new MenuParserDetailsBase[] {
					new SiquandoMenuParserDetailsUlLi(AdditionalUrlsProvider, ImportConfiguration, FollowChecker),
					new SiquandoMenuParserDetailsMainLinksOnly(AdditionalUrlsProvider, ImportConfiguration, FollowChecker)
			};
		}
		#endregion
	}
	#endregion
}
