/*
 * Flat splitter with no overrides; its inherited Split starts a new article at each h1–h6, div or
 * p child of the headline parents, or of a copy of the content node.
 */
using System.Xml;
using MireTix.Discrete.General.Importer;
using MireTix.Results;

namespace MireTix.Discrete.HomepageBaukastenDe.Importer
{
    internal sealed class HomepageBaukastenDeFlatArticleSplitter : GeneralFlatArticleSplitter
    {
        public HomepageBaukastenDeFlatArticleSplitter(ImportedPage page, XmlDocument doc) : base(page, doc)
        {
        }
    }
}
