using System.Drawing;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomForm {
    /// <summary>
    /// Hier befinden sich ausschließlich Informationen zu Buttons und ihren Farben, die ansonsten
    /// in MyDialogElementAppearanceInfos liegen würden.
    /// </summary>
    public sealed class MyButtonAppearanceInfos {
        /// <summary>
        /// Farbe des gepunktet gezeichneten Focus-Kennzeichens in Dialog-Buttons, die den Focus haben
        /// </summary>
        public Color ButtonFocusRectangleColor { get; set; }
        /// <summary>
        /// Textfarbe des Textes in Dialog-Buttons.
        /// </summary>
        public Color DialogButtonTextColor { get; set; }
        /// <summary>
        /// Farbe des gestrichelten Focus-Rahmens eines Dialog-Buttons bei Mouseover.
        /// </summary>
        public Color DialogButtonFocusRectangleHoverColor { get; set; }
        /// <summary>
        /// Farbe des gestrichelten Focus-Rahmens eines Dialog-Buttons.
        /// </summary>
        public Color DialogButtonFocusRectangleNormalColor { get; set; }
        /// <summary>
        /// Textfarbe der Info-Links unter den FTP-Einstellungen
        /// </summary>
        public Color FtpInfoButtonNormalTextColor { get; set; }
        /// <summary>
        /// Textfarbe der Info-Links unter den FTP-Einstellungen bei Mouseover
        /// </summary>
        public Color FtpInfoButtonHoverTextColor { get; set; }
        public ColorSet InDialogButtonTextColors { get; set; }
        public ColorSet FooterButtonColors { get; set; }
    }
}
