/*
 * Declares two abstract Image getters that a concrete subclass must override; it keeps no state.
 */
using System.Drawing;

namespace NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders
{
    public abstract class GridResourcesHolderBase
    {
        public abstract Image BearbeitenNormal { get; }
        public abstract Image BearbeitenHover { get; }
    }
}
