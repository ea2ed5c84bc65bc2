/*
 * Overrides the two placeholder images of SnapshotResourcesHolderBase with the dark variants from
 * SnapshotResources. Each is loaded on first read and cached in its own field, and a null result
 * is not cached.
 */
using System.Drawing;
using NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders;
using NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesFiles;

// ReSharper disable ArrangeThisQualifier
// ReSharper disable once ArrangeTypeModifiers

namespace NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesHolders
{
    public sealed class SnapshotResourcesHolder : SnapshotResourcesHolderBase
    {
        private Image _i1;
        private Image _i2;

        public override Image NoScreenshotAvailableImage => _i1 ?? (_i1 = SnapshotResources.no_screenshot_available_dark);
        public override Image NoPreviewAvailableImage => _i2 ?? (_i2 = SnapshotResources.no_preview_available_dark);
    }
}
