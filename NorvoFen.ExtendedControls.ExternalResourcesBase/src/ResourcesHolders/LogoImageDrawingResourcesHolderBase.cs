/*
 * Declares one abstract Image getter, Checkerboard, for a derived class to supply.
 */
using System.Drawing;

namespace NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders
{
    public abstract class LogoImageDrawingResourcesHolderBase
    {
        public abstract Image Checkerboard { get; }
    }
}
