/*
 * Parses this CMS's navigation from the element whose class is 'main-menu', giving its ul to
 * UlLiMenuParserController and falling back to the general ul/li parser when there is no container
 * or no ul.
 */
using System;
using System.Xml;
using MireTix.Discrete.General.MenuParser;
using MireTix.Discrete.General.MenuParserController;
using MireTix.Helper.Xml;
using MireTix.Main;
using MireTix.Parser;
using MireTix.Results;

namespace MireTix.Discrete.HomepageBaukastenDe.MenuParser
{
    internal sealed class HomepageBaukastenDeMenuParserDetailsUlLi : GeneralMenuParserDetailsUlLi
    {
        public HomepageBaukastenDeMenuParserDetailsUlLi(Func<IAdditionalUrlsProvider> additionalUrlsProvider, HtmlImportConfiguration importConfiguration, IParserFollowChecker followChecker) : base(additionalUrlsProvider, importConfiguration, followChecker)
        {
        }

        public override Menu CheckDoHandle(UriResourceInformation pageInformation, XmlDocument doc)
        {
            // The class must equal 'main-menu' exactly: class="main-menu nav" does not match, and
            // the page then goes to the base parser.
            XmlNode bndContainerNode = doc.SelectSingleNode("//*[@class='main-menu']");
            if (bndContainerNode == null)
            {
                return base.CheckDoHandle(pageInformation, doc);
            }

            // Uses the container itself if it is a ul, otherwise its first descendant ul.
            bndContainerNode = XmlHelper.IsName(bndContainerNode, "ul") ? bndContainerNode : bndContainerNode.SelectSingleNode(".//ul");

            if (bndContainerNode != null)
            {
                UlLiMenuParserController controller = new UlLiMenuParserController (AdditionalUrlsProvider, ImportConfiguration, FollowChecker);
                return controller.DoParseMenu(pageInformation, bndContainerNode);
            }

            return base.CheckDoHandle(pageInformation, doc);
        }
    }
}
