/*
 * Finds the main content of a WebToDate page: the first element whose id is content or contentmax,
 * passed through RemoveNonContentStuff, or else whatever the base detector picks.
 */
using System.Xml;
using MireTix.Importer.Base;
using MireTix.Helper.Xml;
using MireTix.Results;
using MireTix.Helper.Xslt;

namespace MireTix.Discrete.WebToDate.Importer
{
    internal sealed class WebToDateContentNodeDetector : ContentNodeDetectorBase
    {
        public WebToDateContentNodeDetector(ImportedPage page, XmlDocument doc)
            : base(page, doc)
        {
        }

        public override XmlNode Detect()
        {
            // The union returns the first match in document order, so whichever of the two ids
            // appears earlier is used.
            XmlNode node = Doc.SelectSingleNode("//*[@id='content'] | //*[@id='contentmax']");
            if (node != null)
            {
                return RemoveNonContentStuff(node);
            }

            return base.Detect();
        }
    }
}
