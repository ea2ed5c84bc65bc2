/*
 * Finds a menu container by id or class, takes its list and parses it as a nested ul/li menu with
 * UlLiMenuParserController. When either the container or a list inside it is missing, the general
 * ul/li detection in the base class decides instead.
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

namespace MireTix.Discrete.Siquando.MenuParser {
	#region Subtypes
	#endregion

	#region Implementation
	internal sealed class SiquandoMenuParserDetailsUlLi: GeneralMenuParserDetailsUlLi {
		#region Construction
		public SiquandoMenuParserDetailsUlLi(Func<IAdditionalUrlsProvider> additionalUrlsProvider, HtmlImportConfiguration importConfiguration, IParserFollowChecker followChecker) : base(additionalUrlsProvider, importConfiguration, followChecker) {}
		#endregion

		#region Output Handling
		[CanBeNull]
		public override Menu CheckDoHandle(UriResourceInformation pageInformation, XmlDocument doc) {
			// Any element type can match here, and the first hit in document order is the only
			// container considered.
			var baseNode = doc.SelectSingleNode("//*[@id='menu' or @class='menu' or @id='maintopic' or @id='nav' or @id='megadrop' or @id='mainNavi' or @id='mainnavi' or @id='headernavi' or @id='pm']");
			if (baseNode == null) {
				return base.CheckDoHandle(pageInformation, doc);
			}
			// A matched ul is used directly; any other element is searched for its first
			// descendant ul. For example, a div with id nav wrapping a ul yields that ul, while a
			// div without a list falls through to the base.
			var node = baseNode.IsName("ul") ? baseNode : baseNode.SelectSingleNode(".//ul");
			if (node != null) {
				return new UlLiMenuParserController(AdditionalUrlsProvider, ImportConfiguration, FollowChecker)
					.DoParseMenu(pageInformation, node);
			}
			return base.CheckDoHandle(pageInformation, doc);
		}
		#endregion
	}
	#endregion
}
