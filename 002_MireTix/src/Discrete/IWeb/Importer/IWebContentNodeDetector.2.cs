using System.Xml;
using MireTix.Discrete.General.Importer;
using MireTix.Results;

namespace MireTix.Discrete.IWeb.Importer
{
    // The constructor stands in IWebContentNodeDetector.cs.
    internal partial class IWebContentNodeDetector : GeneralContentNodeDetector
    {
    }
}
