/*
 * Declares two abstract Image getters for a derived class to supply, with no logic.
 */
using System.Drawing;

namespace NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders
{
    public abstract class SnapshotResourcesHolderBase
    {
        public abstract Image NoScreenshotAvailableImage { get; }
        public abstract Image NoPreviewAvailableImage { get; }
    }
}
