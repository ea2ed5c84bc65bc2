namespace NorvoFen.BaseImaging
{
    /// <summary>
    /// Die Art des Randschutzes beim Zoomen: ohne, oder mit gespiegelt fortgesetzten Randpixeln,
    /// damit die Bildkanten beim Skalieren nicht halbtransparent auslaufen.
    /// </summary>
    public enum ZetaImagingZoomBorderProtection
    {
        None,
        TileFlipXY
    }
}
