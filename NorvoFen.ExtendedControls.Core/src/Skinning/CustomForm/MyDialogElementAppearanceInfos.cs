using System.Drawing;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomForm {
    /// <summary>
    ///     Sämtliche nicht aus HTML ausgelesene Farbwerte am Dialog.
    /// </summary>
    public sealed class MyDialogElementAppearanceInfos {
        /// <summary>
        /// Farbe der Linie unter der Formtitelbar der Dialoge
        /// </summary>
        public Color FormTopHorizontalLineColor { get; set; }
        public Color SingleSeparatorLineInDialogs { get; set; }
        public MyTextBoxAppearanceInfos TextBoxAppearanceInfos { get; set; }
        public MyButtonAppearanceInfos ButtonAppearanceInfos { get; set; }
        /// <summary>
        /// Deckkraft des Lade-Overlays
        /// </summary>
        public double LoadingOverlayOpacity { get; set; }
        public Color LoadingOverlayBackgroundColor { get; set; }
        /// <summary>
        ///     Textfarbe von Labeln
        /// </summary>
        public Color DialogElementTextColor { get; set; }
        /// <summary>
        ///     Hintergrundfarbe von Inputs im Dialog (TextBoxen, ComboBoxen aber auch Dropdown-Listen)
        /// </summary>
        public Color DialogInputElementBackgroundColor { get; set; }
        public Color DialogBackgroundColor { get; set; }
        public Color DialogDarkerBackgroundColor { get; set; }
        public Color DialogFooterBackgroundColor { get; set; }
        public Color AssetManagementImagesDialogSeparatorColor { get; set; }
        /// <summary>
        ///     Textfarbe des Titels im aktiven Fensterkopf
        /// </summary>
        public Color FormActiveCaptionColor { get; set; }
        /// <summary>
        ///     Textfarbe des Titels im inaktiven Fensterkopf
        /// </summary>
        public Color FormInactiveCaptionColor { get; set; }
        /// <summary>
        ///     Leuchtfarbe des aktiven Fensterrahmens
        /// </summary>
        public Color FormActiveGlowColor { get; set; }
        /// <summary>
        ///     Leuchtfarbe des inaktiven Fensterrahmens
        /// </summary>
        public Color FormInactiveGlowColor { get; set; }
        /// <summary>
        ///     Global angewendete Textfarbe, die besagt, dass ein Feld disabled = ausgegraut ist
        /// </summary>
        public Color DisabledTextColor { get; set; }
        public Color GrayedTextColor { get; set; }
        public Color FormElementThinBorderColor { get; set; }
        public Color LinkColor { get; set; }
        /// <summary>
        ///     Hintergrundfarbe eines einzelnen selektierten Elements (z.B. einer Menüzeile)
        /// </summary>
        public Color SelectedItemBackgroundColor { get; set; }
        /// <summary>
        ///     Textfarbe eines einzelnen selektierten Elements (z.B. einer Menüzeile)
        /// </summary>
        public Color SelectedItemTextColor { get; set; }
        /// <summary>
        ///     Farbe von Icons im aktivierten Zustand
        /// </summary>
        public Color IconSelectedColor { get; set; }
        /// <summary>
        ///     Standard Farbe von Icons
        /// </summary>
        public Color IconNormalColor { get; set; }
        /// <summary>
        ///     Standard Farbe von Icons in der html-Toolbar. 
        /// </summary>
        public Color HtmlToolbarIconNormalColor { get; set; }
        public Color NormalImageColor { get; set; }
        public Color HotImageColor { get; set; }
        public Color DisabledImageColor { get; set; }
        public Color ToolTipBorderColor { get; set; }
        /// <summary>
        ///     Hintergrundfarbe des aufpoppenden ToolTip
        /// </summary>
        public Color ToolTipBackgroundColor { get; set; }
        /// <summary>
        ///     Textfarbe des aufpoppenden ToolTip
        /// </summary>
        public Color ToolTipTextColor { get; set; }
    }
}
