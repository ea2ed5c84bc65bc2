/*
 * Parses a flat menu from a recognised navigation container, handing it to
 * MainLinksOnlyMenuParserController. If no such container exists, the general main-links-only
 * detection in the base class handles the page.
 */
using System;
using System.Xml;
using JetBrains.Annotations;
using MireTix.Discrete.General.MenuParser;
using MireTix.Discrete.General.MenuParserController;
using MireTix.Main;
using MireTix.Parser;
using MireTix.Results;

namespace MireTix.Discrete.Typo3.MenuParser {
	#region Subtypes
	#endregion

	#region Implementation
	internal sealed class Typo3MenuParserDetailsMainLinksOnly: GeneralMenuParserDetailsMainLinksOnly {
		#region Construction
		public Typo3MenuParserDetailsMainLinksOnly(Func<IAdditionalUrlsProvider> additionalUrlsProvider, HtmlImportConfiguration importConfiguration, IParserFollowChecker followChecker) : base(additionalUrlsProvider, importConfiguration, followChecker) {}
		#endregion


		#region Input Handling

		#endregion

		#region Output Handling
		[CanBeNull]
		public override Menu CheckDoHandle(UriResourceInformation pageInformation, XmlDocument doc) {
			// Any element with one of these ids or the menu class qualifies. The first match in
			// document order goes to the controller as is, without stepping down to a ul first.
			var node = doc.SelectSingleNode("//*[@id='menu' or @class='menu' or @id='maintopic' or @id='nav' or @id='megadrop' or @id='mainNavi' or @id='mainnavi' or @id='headernavi' or @id='pm']");
			if (node != null) {
				return new MainLinksOnlyMenuParserController(AdditionalUrlsProvider, ImportConfiguration, FollowChecker).DoParseMenu(pageInformation, node);
			}
			return base.CheckDoHandle(pageInformation, doc);
		}
		#endregion
	}
	#endregion


	#region Helper
	#endregion
}
