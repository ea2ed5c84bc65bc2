/*
 * Declares four abstract Image getters, Pos1 through Pos4, with no logic or state of its own.
 */
using System.Drawing;

namespace NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders
{
    public abstract class NewWebsiteWizardResourcesHolderBase
    {
        public abstract Image Pos1 { get; }
        public abstract Image Pos2 { get; }
        public abstract Image Pos3 { get; }
        public abstract Image Pos4 { get; }
    }
}
