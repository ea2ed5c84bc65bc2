namespace NorvoFen.BaseImaging
{
    /// <summary>
    /// Bestimmt die Nutzungsart der Bildmanipulationsfunktionen
    /// </summary>
    public sealed class ZetaImagingFuncUsageInformation
    {
        /// <summary>
        /// Standard Wert
        /// </summary>
        public const int DefaultAutomaticScalingThresholdX = 800;

        /// <summary>
        /// Standard Wert
        /// </summary>
        public const int DefaultAutomaticScalingThresholdY = 600;

        /// <summary>
        /// Auswahl der internen Methode, der externen .EXE oder der automatischen Auswahl.
        /// Die automatische Auswahl nutzt in einem 32-Bit-Prozess bei Bildern ab der Schwellengröße
        /// die externe .EXE (sofern vorhanden), ansonsten die interne Methode.
        /// </summary>
        public ZetaImagingInternalExternalUsage Usage { get; set; }

        /// <summary>
        /// Schwellenwert für die Breite bei der automatischen Auswahl
        /// </summary>
        public int AutomaticScalingThresholdX { get; set; } = DefaultAutomaticScalingThresholdX;

        /// <summary>
        /// Schwellenwert für die Höhe bei der automatischen Auswahl
        /// </summary>
        public int AutomaticScalingThresholdY { get; set; } = DefaultAutomaticScalingThresholdY;

        public static ZetaImagingFuncUsageInformation Default { get; } = new ZetaImagingFuncUsageInformation();
    }
}
