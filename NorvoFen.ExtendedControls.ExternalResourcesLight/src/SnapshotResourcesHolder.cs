/*
 * Provides the snapshot holder's two placeholder images. Each is loaded from SnapshotResources on
 * first read and kept in its own field for later reads.
 */
using System.Drawing;
using NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders;
using NorvoFen.ExtendedControls.ExternalResourcesLight.ResourcesFiles;

namespace NorvoFen.ExtendedControls.ExternalResourcesLight.ResourcesHolders
{
    // ReSharper disable InconsistentNaming

    public sealed class SnapshotResourcesHolder : SnapshotResourcesHolderBase
    {
        #region Images

        private Image _i1;
        private Image _i2;


        /// <summary>
        /// A null from the resource is not cached, so the resource is asked again on the next read.
        /// </summary>
        public override Image NoScreenshotAvailableImage => _i1 ?? (_i1 = SnapshotResources.no_screenshot_available_light);
        public override Image NoPreviewAvailableImage => _i2 ?? (_i2 = SnapshotResources.no_preview_available_light);

        #endregion
    }

    // ReSharper restore InconsistentNaming
}
