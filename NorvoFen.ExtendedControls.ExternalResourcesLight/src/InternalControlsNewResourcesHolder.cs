/*
 * Provides four Images from InternalControlsNewResources for the left and right indicators, a
 * checkerboard and a select wheel, each loaded on its first get into one of _i1 to _i4. Later gets
 * return the stored instance, so every caller draws with the same Image object.
 */
using Image = System.Drawing.Image;

namespace NorvoFen.ExtendedControls.ExternalResourcesLight.ResourcesHolders
{
    public sealed class InternalControlsNewResourcesHolder : ExternalResourcesBase.ResourcesHolders.InternalControlsNewResourcesHolderBase
    {
        #region Properties

        public override Image IndicatorLeftSide => _i1 ?? (_i1 = NorvoFen.ExtendedControls.ExternalResourcesLight.ResourcesFiles.InternalControlsNewResources.indicator_left_side);

        public override Image IndicatorRightSide => _i2 ?? (_i2 = NorvoFen.ExtendedControls.ExternalResourcesLight.ResourcesFiles.InternalControlsNewResources.indicator_right_side);

        public override Image Checkerboard => _i3 ?? (_i3 = NorvoFen.ExtendedControls.ExternalResourcesLight.ResourcesFiles.InternalControlsNewResources.checkerboard);

        public override Image SelectWheel => _i4 ?? (_i4 = NorvoFen.ExtendedControls.ExternalResourcesLight.ResourcesFiles.InternalControlsNewResources.select_wheel);

        #endregion Properties

        #region Fields

        /// <summary>
        /// A null field means the matching property has not yet returned a non-null image.
        /// </summary>
        private Image _i1;
        private Image _i2;
        private Image _i3;
        private Image _i4;

        #endregion Fields
    }
}
