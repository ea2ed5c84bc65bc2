namespace NorvoFen.BaseImaging
{
    /// <summary>
    /// Auswahl, ob die Bildfunktionen intern, über die externe .EXE oder automatisch gewählt laufen
    /// </summary>
    public enum ZetaImagingInternalExternalUsage
    {
        Automatic,
        Internal,
        External
    }
}
