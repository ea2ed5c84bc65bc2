using System.Xml;
using MireTix.Discrete.General.Importer;
using MireTix.Results;

namespace MireTix.Discrete.IWeb.Importer
{
    internal class IWebContentNodeDetector : GeneralContentNodeDetector
    {
        public IWebContentNodeDetector(ImportedPage page, XmlDocument doc) : base(page, doc)
        {
        }
    }
}
