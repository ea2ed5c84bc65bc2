/*
 * Serves four images used by internal controls: the left and right indicator sides, a checkerboard
 * and a selection wheel. Each is read from InternalControlsNewResources on its first get, and the
 * stored Image is returned after that.
 */
using System.Drawing;

namespace NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesHolders
{
    public sealed class InternalControlsNewResourcesHolder : NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders.InternalControlsNewResourcesHolderBase
    {
        private Image _i1; public override Image IndicatorLeftSide { get { return _i1 ?? (_i1 = NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesFiles.InternalControlsNewResources.indicator_left_side); } }
        private Image _i2; public override Image IndicatorRightSide { get { return _i2 ?? (_i2 = NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesFiles.InternalControlsNewResources.indicator_right_side); } }
        /// <summary>
        /// The checkerboard is one shared Image, so every control that paints it receives the same
        /// object.
        /// </summary>
        private Image _i3; public override Image Checkerboard { get { return _i3 ?? (_i3 = NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesFiles.InternalControlsNewResources.checkerboard); } }
        private Image _i4; public override Image SelectWheel { get { return _i4 ?? (_i4 = NorvoFen.ExtendedControls.ExternalResourcesDark.ResourcesFiles.InternalControlsNewResources.select_wheel); } }
    }
}
