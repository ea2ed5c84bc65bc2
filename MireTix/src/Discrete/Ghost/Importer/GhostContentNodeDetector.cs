/*
 * Finds Ghost content by id or class and strips sidebar elements before the base cleanup runs.
 */
using System.Xml;
using MireTix.Helper.Xml;
using MireTix.Helper.Xslt;
using MireTix.Importer.Base;
using MireTix.Results;

namespace MireTix.Discrete.Ghost.Importer
{
    internal class GhostContentNodeDetector : ContentNodeDetectorBase
    {
        public GhostContentNodeDetector(ImportedPage page, XmlDocument doc) : base(page, doc)
        {
        }

        public override XmlNode Detect()
        {
            // Takes the first element in document order whose id is 'posts' or whose class passes
            // z:contains-ci with 'content'; the z: prefix resolves through the common functions
            // context.
            XmlNode contentNode = Doc.SelectSingleNode("//*[@id='posts' or z:contains-ci(@class,'content')]", XPathHelper.GetCommonFunctionsContext());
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
                // Sidebar elements are removed before base.RemoveNonContentStuff runs, so the base
                // cleanup sees the node without them.
                XmlHelper.RemoveAll(node.SelectNodes(".//*[z:contains-ci(@class,'sidebar')]", XPathHelper.GetCommonFunctionsContext()));
            }

            return base.RemoveNonContentStuff(node);
        }
    }
}
