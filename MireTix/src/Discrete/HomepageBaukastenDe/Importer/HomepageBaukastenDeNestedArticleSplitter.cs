/*
 * Nested splitter with no overrides, so every split goes through GeneralNestedArticleSplitter
 * unchanged.
 */
using System.Xml;
using MireTix.Discrete.General.Importer;
using MireTix.Results;

namespace MireTix.Discrete.HomepageBaukastenDe.Importer
{
    internal sealed class HomepageBaukastenDeNestedArticleSplitter : GeneralNestedArticleSplitter
    {
        public HomepageBaukastenDeNestedArticleSplitter(ImportedPage page, XmlDocument doc) : base(page, doc)
        {
        }
    }
}
