/*
 * Declares a single abstract Image getter that a concrete subclass must override.
 */
using System.Drawing;

namespace NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders
{
    public abstract class ImageListViewingResourcesHolderBase
    {
        public abstract Image DropImagesBlackImage { get; }
    }
}
