/*
 * Reads a Jimdo navigation menu from a ul/li list. The container is the first element, in document
 * order, with id mainNav1, navigation or menu, or with data-container navigation. The list is the
 * container itself when it is a ul, otherwise its first descendant ul. Pages without such a
 * container or list are passed to the general ul/li handling.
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

namespace MireTix.Discrete.Jimdo.MenuParser
{
	/// <summary>
	/// Jimdo specific menu parser.
	/// </summary>
	internal sealed class JimdoMenuParserDetailsUlLi : GeneralMenuParserDetailsUlLi
	{
		public JimdoMenuParserDetailsUlLi(Func<IAdditionalUrlsProvider> additionalUrlsProvider, HtmlImportConfiguration importConfiguration, IParserFollowChecker followChecker) : base(additionalUrlsProvider, importConfiguration, followChecker)
		{
		}

		/// <inheritdoc />
		public override Menu CheckDoHandle(UriResourceInformation pageInformation, XmlDocument doc)
		{
			var container = doc.SelectSingleNode("//*[@id='mainNav1' or @data-container='navigation' or @id='navigation' or @id='menu']");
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
