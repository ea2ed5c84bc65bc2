namespace NorvoFen.Main.ColorSelection.ForPropertyGrids
{
    /// <summary>
    /// Which part of a color edit changed the color: the picker itself or the list of the
    /// user's own colors.
    /// </summary>
    public enum ColorChangeOrigin
    {
        ColorPicker,
        UserDefinedColors
    }
}
