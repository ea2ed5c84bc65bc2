/*
 * Detail parser that finds a Webnode menu container and hands its list to the shared ul/li
 * controller. It falls back to the general ul/li handling when no container or list is found.
 */
using System;
using System.Xml;
using MireTix.Discrete.General.MenuParser;
using MireTix.Discrete.General.MenuParserController;
using MireTix.Helper.Xml;
using MireTix.Main;
using MireTix.Parser;
using MireTix.Results;

namespace MireTix.Discrete.Webnode.MenuParser
{
    internal sealed class WebnodeMenuParserDetailsUlLi : GeneralMenuParserDetailsUlLi
    {
        public WebnodeMenuParserDetailsUlLi(Func<IAdditionalUrlsProvider> additionalUrlsProvider,
            HtmlImportConfiguration importConfiguration, IParserFollowChecker followChecker)
            : base(
                additionalUrlsProvider, importConfiguration, followChecker)
        {
        }

        public override Menu CheckDoHandle(UriResourceInformation pageInformation, XmlDocument doc)
        {
            // Takes the first element in document order whose id is menuzone or menuWrapper, or
            // whose class attribute is exactly menu; a class list such as "menu top" does not
            // match.
            XmlNode main = doc.SelectSingleNode("//*[@id='menuzone' or @id='menuWrapper' or @class='menu']");
            if (main == null)
            {
                return base.CheckDoHandle(pageInformation, doc);
            }

            // Uses the container itself when it is a ul, otherwise its first descendant ul.
            XmlNode menuUl = main.IsName("ul") ? main : main.SelectSingleNode(".//ul");
            return menuUl != null
                ? new UlLiMenuParserController(AdditionalUrlsProvider, ImportConfiguration, FollowChecker)
                    .DoParseMenu(pageInformation, menuUl)
                : base.CheckDoHandle(pageInformation, doc);
        }
    }
}
