namespace TellaRa.ColorSelectionNewControlsWithAlpha.FullFeaturedColorSelectControl.Backend
{
    internal enum ChangeComingFrom
    {
        Swatch,
        Graphical,
        Transparent,
        Picker,
        Html
    }
}
