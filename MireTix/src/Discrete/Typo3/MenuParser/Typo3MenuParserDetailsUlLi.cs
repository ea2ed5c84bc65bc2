/*
 * Finds a menu container by class or id, takes its list and parses it as a nested ul/li menu with
 * UlLiMenuParserController. A missing container or a container with no list falls back to the
 * general ul/li detection.
 */
using System;
using System.Xml;
using JetBrains.Annotations;
using MireTix.Discrete.General.MenuParser;
using MireTix.Discrete.General.MenuParserController;
using MireTix.Helper.Xml;
using MireTix.Main;
using MireTix.Parser;
using MireTix.Results;

namespace MireTix.Discrete.Typo3.MenuParser {
	#region Subtypes
	#endregion

	#region Implementation
	internal sealed class Typo3MenuParserDetailsUlLi: GeneralMenuParserDetailsUlLi {
		#region Construction
		public Typo3MenuParserDetailsUlLi(Func<IAdditionalUrlsProvider> additionalUrlsProvider, HtmlImportConfiguration importConfiguration, IParserFollowChecker followChecker) : base(additionalUrlsProvider, importConfiguration, followChecker) {}
		#endregion

		#region Input Handling

		#endregion

		#region Output Handling
		[CanBeNull]
		public override Menu CheckDoHandle(UriResourceInformation pageInformation, XmlDocument doc) {
			// Any element type can match, for example an element with class nice-menu or id
			// headmenu; the class test is an exact attribute comparison.
			var baseNode = doc.SelectSingleNode("//*[@class='nice-menu' or @class='nav' or @id='headmenu' or @id='menu_container']");
			if (baseNode == null) {
				return base.CheckDoHandle(pageInformation, doc);
			}
			// A matched ul is used directly; any other element is searched for its first
			// descendant ul. For example, an element with id menu_container wrapping a list yields
			// that list, while one without a list falls through to the base.
			var node = baseNode.IsName("ul") ? baseNode : baseNode.SelectSingleNode(".//ul");
			if (node != null) {
				return new UlLiMenuParserController(AdditionalUrlsProvider, ImportConfiguration, FollowChecker).DoParseMenu(pageInformation, node);
			}
			return base.CheckDoHandle(pageInformation, doc);
		}
		#endregion
	}
	#endregion


	#region Helper
	#endregion
}
