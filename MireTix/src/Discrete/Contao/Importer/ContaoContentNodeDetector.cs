/*
 * Finds the content node of a Contao page. It prefers the element whose id is main and falls back
 * to the base detection when there is none.
 */
using System.Xml;
using MireTix.Importer.Base;
using MireTix.Results;

namespace MireTix.Discrete.Contao.Importer
{
    internal class ContaoContentNodeDetector : ContentNodeDetectorBase
    {
        public ContaoContentNodeDetector(ImportedPage page, XmlDocument doc) : base(page, doc)
        {
        }

        public override XmlNode Detect()
        {
            // The first match anywhere in the document wins, whatever its element name.
            XmlNode node = Doc.SelectSingleNode("//*[@id='main']");
            if (node != null)
            {
                return RemoveNonContentStuff(node);
            }
            return base.Detect();
        }

        protected override XmlNode RemoveNonContentStuff(XmlNode node)
        {
            return base.RemoveNonContentStuff(node);
        }
    }
}
