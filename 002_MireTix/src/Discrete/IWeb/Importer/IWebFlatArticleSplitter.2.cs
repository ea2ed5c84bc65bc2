using System.Xml;
using MireTix.Discrete.General.Importer;
using MireTix.Importer.Base;
using MireTix.Results;

namespace MireTix.Discrete.IWeb.Importer
{
    // The constructor and Split stand in IWebFlatArticleSplitter.cs.
    internal sealed partial class IWebFlatArticleSplitter : GeneralFlatArticleSplitter
    {
    }
}
