/*
 * Finds content in a div with id 'content' or 'main' and removes footer elements from it first.
 */
using System.Xml;
using MireTix.Discrete.General.Importer;
using MireTix.Helper.Xml;
using MireTix.Results;

namespace MireTix.Discrete.HomepageBaukastenDe.Importer
{
    internal class HomepageBaukastenDeContentNodeDetector : GeneralContentNodeDetector
    {
        public HomepageBaukastenDeContentNodeDetector (ImportedPage page, XmlDocument doc) : base(page, doc)
        {
        }

        public override XmlNode Detect()
        {
            // Only div elements match, and the first in document order wins; if there is none, the
            // id lookup in GeneralContentNodeDetector runs next.
            XmlNode contentNode = Doc.SelectSingleNode(".//div[@id='content' or @id='main']");
            if (contentNode != null)
            {
                return RemoveNonContentStuff(contentNode);
            }

            return base.Detect();
        }

        protected override XmlNode RemoveNonContentStuff(XmlNode node)
        {
            if (node != null)
            {
                // Because this method is virtual, the general detector's call to it also lands
                // here, so footers are removed on either path.
                XmlHelper.RemoveAll(node.SelectNodes(".//*[@id='footer']"));
            }

            return base.RemoveNonContentStuff(node);
        }
    }
}
