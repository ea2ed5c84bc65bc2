/*
 * Ghost nested splitter that takes all of its splitting behavior from GeneralNestedArticleSplitter
 * unchanged.
 */
using System.Xml;
using MireTix.Discrete.General.Importer;
using MireTix.Results;

namespace MireTix.Discrete.Ghost.Importer
{
    internal sealed class GhostNestedArticleSplitter : GeneralNestedArticleSplitter
    {
        public GhostNestedArticleSplitter(ImportedPage page, XmlDocument doc) : base(page, doc)
        {
        }
    }
}
