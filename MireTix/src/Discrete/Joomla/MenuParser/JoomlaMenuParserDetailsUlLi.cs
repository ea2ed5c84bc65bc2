/*
 * Reads a Joomla menu from a ul/li list. The container is the first element whose class is exactly
 * menu, hmenu or art-hmenu, or whose id is menu; failing that, it is the first nav element. A
 * container that is itself a ul is used directly, otherwise its first descendant ul. With no
 * container or list, the general ul/li handling takes over.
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

namespace MireTix.Discrete.Joomla.MenuParser
{
	/// <summary>
	/// My personal simple left side menu parser details class...
	/// </summary>
	internal sealed class JoomlaMenuParserDetailsUlLi : GeneralMenuParserDetailsUlLi
	{
		public JoomlaMenuParserDetailsUlLi(Func<IAdditionalUrlsProvider> additionalUrlsProvider, HtmlImportConfiguration importConfiguration, IParserFollowChecker followChecker) : base(additionalUrlsProvider, importConfiguration, followChecker)
		{
		}

		/// <inheritdoc />
		public override Menu CheckDoHandle(UriResourceInformation pageInformation, XmlDocument doc)
		{
			// Class tests compare the whole attribute value, so class="menu main" does not match
			// and may fall through to the nav lookup.
			var container = doc.SelectSingleNode("//*[@class='menu' or @class='hmenu' or @class='art-hmenu' or @id='menu']") ?? doc.SelectSingleNode("//nav");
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
