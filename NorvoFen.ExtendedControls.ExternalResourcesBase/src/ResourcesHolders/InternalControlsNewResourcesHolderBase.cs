/*
 * Declares four abstract Image getters with no state or logic; a concrete subclass supplies each
 * image and decides whether instances are shared.
 */
using System.Drawing;

namespace NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders
{
    public abstract class InternalControlsNewResourcesHolderBase
    {
        public abstract Image IndicatorLeftSide { get; }
        public abstract Image IndicatorRightSide { get; }
        public abstract Image Checkerboard { get; }
        public abstract Image SelectWheel { get; }
    }
}
