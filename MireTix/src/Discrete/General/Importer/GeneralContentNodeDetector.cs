/*
 * Finds a page's content element by a fixed id and falls back to base detection when there is
 * none.
 */
using System.Xml;
using MireTix.Helper.Xml;
using MireTix.Importer.Base;
using MireTix.Results;

namespace MireTix.Discrete.General.Importer
{
    internal class GeneralContentNodeDetector : ContentNodeDetectorBase
    {
        public GeneralContentNodeDetector(ImportedPage page, XmlDocument doc) : base(page, doc)
        {
        }

        public override XmlNode Detect()
        {
            // Takes the first element in document order, of any tag name, with id 'content' or
            // 'body_layer'; any later matches are ignored.
            XmlNode contentNode = Doc.SelectSingleNode("//*[@id='content' or @id='body_layer']");
            if (contentNode != null)
            {
                return RemoveNonContentStuff(contentNode);
            }

            return base.Detect();
        }
    }
}
