/*
 * Picks the Weebly content area, which is the first div whose class is exactly wrapper, and strips
 * Weebly page furniture from it before the general cleanup. Pages without such a div use the
 * general detection.
 */
using System.Xml;
using MireTix.Discrete.General.Importer;
using MireTix.Helper.Xml;
using MireTix.Helper.Xslt;
using MireTix.Results;

namespace MireTix.Discrete.Weebly.Importer
{
    internal class WeeblyContentNodeDetector : GeneralContentNodeDetector
    {
        public WeeblyContentNodeDetector(ImportedPage page, XmlDocument doc)
            : base(page, doc)
        {
        }

        public override XmlNode Detect()
        {
            var cnt = Doc.SelectSingleNode(".//div[@class='wrapper']");
            if (cnt != null)
            {
                return RemoveNonContentStuff(cnt);
            }
            return base.Detect();
        }

        protected override XmlNode RemoveNonContentStuff(XmlNode node)
        {
            if (node != null)
            {
                XmlHelper.RemoveAll(node.SelectNodes(".//*[@class='footer-wrap']"));
                // These two tests use z:contains-ci from the common functions context instead of
                // the exact class equality used for footer-wrap.
                XmlHelper.RemoveAll(node.SelectNodes(".//div[z:contains-ci(@class,'rbcBookmarks')]", XPathHelper.GetCommonFunctionsContext()));
                XmlHelper.RemoveAll(node.SelectNodes(".//div[z:contains-ci(@class,'wrapperBacklink')]", XPathHelper.GetCommonFunctionsContext()));
                XmlHelper.RemoveAll(node.SelectNodes(".//*[@class='wsite-menu-default']", XPathHelper.GetCommonFunctionsContext()));
            }
            // The base removal always runs after the Weebly removals, including when node is null.
            return base.RemoveNonContentStuff(node);
        }
    }
}
