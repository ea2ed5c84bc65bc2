/*
 * Nested splitter that keeps all GeneralNestedArticleSplitter behavior and only passes on the page
 * and document.
 */
using System.Xml;
using MireTix.Discrete.General.Importer;
using MireTix.Results;

namespace MireTix.Discrete.IWeb.Importer
{
    internal sealed class IWebNestedArticleSplitter : GeneralNestedArticleSplitter
    {
        public IWebNestedArticleSplitter(ImportedPage page, XmlDocument doc) : base(page, doc)
        {
        }
    }
}
