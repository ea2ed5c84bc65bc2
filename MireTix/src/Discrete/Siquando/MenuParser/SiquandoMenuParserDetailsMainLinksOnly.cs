/*
 * Looks for a navigation container on the page and, if one is found, parses it as a flat menu with
 * MainLinksOnlyMenuParserController. Pages without such a container are left to the general
 * main-links-only handling in the base class.
 */
using System;
using System.Xml;
using JetBrains.Annotations;
using MireTix.Discrete.General.MenuParser;
using MireTix.Discrete.General.MenuParserController;
using MireTix.Main;
using MireTix.Parser;
using MireTix.Results;

namespace MireTix.Discrete.Siquando.MenuParser {
	#region Subtypes
	#endregion

	#region Implementation
	internal sealed class SiquandoMenuParserDetailsMainLinksOnly: GeneralMenuParserDetailsMainLinksOnly {
		#region Construction
		public SiquandoMenuParserDetailsMainLinksOnly(Func<IAdditionalUrlsProvider> additionalUrlsProvider, HtmlImportConfiguration importConfiguration, IParserFollowChecker followChecker) : base(additionalUrlsProvider, importConfiguration, followChecker) {}
		#endregion

		#region Output Handling
		[CanBeNull]
		public override Menu CheckDoHandle(UriResourceInformation pageInformation, XmlDocument doc) {
			// Only div elements qualify, matched by any of the listed ids or by the navbox class.
			// Attribute comparison is case-sensitive, which is why both menubar and menuBar are
			// listed; the first match in document order is used.
			var node = doc.SelectSingleNode(".//div[@id='menubar' or @id='maintopic' or @id='menuBar' or @id='kaleido' or @id='menue' or @id='navbox' or @class='navbox' or @id='nav']");
			if (node != null) {
				return new MainLinksOnlyMenuParserController(AdditionalUrlsProvider, ImportConfiguration, FollowChecker).DoParseMenu(pageInformation, node);
			}
			return base.CheckDoHandle(pageInformation, doc);
		}
		#endregion
	}
	#endregion
}
