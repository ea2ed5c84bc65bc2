/*
 * Abstract base whose subclasses each supply the empty layout preview image.
 */
using System.Drawing;

namespace NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders
{
    public abstract class WebsiteGenerationResourcesHolderBase
    {
        public abstract Image LayoutPreviewEmpty { get; }
    }
}
