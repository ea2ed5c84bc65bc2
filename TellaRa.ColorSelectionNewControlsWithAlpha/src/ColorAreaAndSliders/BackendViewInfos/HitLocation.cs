/*
 * Where a point on the colour surface lies; None also means no drag.
 */
namespace TellaRa.ColorSelectionNewControlsWithAlpha.ColorAreaAndSliders.BackendViewInfos
{
    internal enum HitLocation
    {
        None,
        Outside,
        ColorArea,
        ColorSlider,
        AlphaSlider
    }
}
