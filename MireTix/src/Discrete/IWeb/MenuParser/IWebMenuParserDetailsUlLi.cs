/*
 * Parses an IWeb page's navigation as a ul/li menu when a known menu container exists. The
 * container is an element with one of the listed id, class or data-container values. If it is
 * itself a ul it is parsed directly; otherwise its first descendant ul is used. Without a
 * container or a ul, the general parser takes over.
 */
using System;
using System.Xml;
using MireTix.Discrete.General.MenuParser;
using MireTix.Discrete.General.MenuParserController;
using MireTix.Helper;
using MireTix.Helper.Xml;
using MireTix.Main;
using MireTix.Parser;
using MireTix.Results;

namespace MireTix.Discrete.IWeb.MenuParser
{
	/// <summary>
	/// My personal simple left side menu parser details class...
	/// </summary>
	internal sealed class IWebMenuParserDetailsUlLi : GeneralMenuParserDetailsUlLi
	{
		public IWebMenuParserDetailsUlLi(Func<IAdditionalUrlsProvider> additionalUrlsProvider, HtmlImportConfiguration importConfiguration, IParserFollowChecker followChecker) : base(additionalUrlsProvider, importConfiguration, followChecker)
		{
		}

		/// <inheritdoc />
		public override Menu CheckDoHandle(UriResourceInformation pageInformation, XmlDocument doc)
		{
			// Matches in document order, so the earliest such element wins, whichever alternative
			// it meets.
			var container = doc.SelectSingleNode("//*[@id='mainNav1' or @data-container='navigation' or @id='navigation' or @id='menu' or @id='menuzone' or @id='menuWrapper' or @class='menu']");
			if (container == null)
			{
				return base.CheckDoHandle(pageInformation, doc);
			}

			var ul = container.IsName("ul") ? container : container.SelectSingleNode(".//ul");
			if (ul != null)
			{
				return new UlLiMenuParserController(AdditionalUrlsProvider, ImportConfiguration, FollowChecker).DoParseMenu(pageInformation, ul);
			}

			return base.CheckDoHandle(pageInformation, doc);
		}
	}
}
