using System.Xml;
using MireTix.Discrete.General.Importer;
using MireTix.Importer.Base;
using MireTix.Results;

namespace MireTix.Discrete.IWeb.Importer
{
    internal sealed class IWebFlatArticleSplitter : GeneralFlatArticleSplitter
    {
        public IWebFlatArticleSplitter(ImportedPage page, XmlDocument doc) : base(page, doc)
        {
        }

        public override XmlArticleCollection Split(XmlNode contentNode)
        {
            return base.Split(contentNode);
        }
    }
}
