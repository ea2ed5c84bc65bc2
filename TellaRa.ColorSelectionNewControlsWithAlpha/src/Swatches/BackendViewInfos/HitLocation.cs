namespace TellaRa.ColorSelectionNewControlsWithAlpha.Swatches.BackendViewInfos
{
    internal enum HitLocation
    {
        None,
        Swatch
    }
}
