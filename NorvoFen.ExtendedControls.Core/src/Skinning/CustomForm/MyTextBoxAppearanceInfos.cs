using System.Drawing;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomForm {
    /// <summary>
    ///     Farbinformationen für TextBoxen
    /// </summary>
    public sealed class MyTextBoxAppearanceInfos {
        /// <summary>
        /// Focus in der TextBox
        /// </summary>
        public Color DialogTextBoxFocusedBorderColor { get; set; }
        /// <summary>
        /// Maus-Hover
        /// </summary>
        public Color DialogTextBoxHoverBorderColor { get; set; }
        /// <summary>
        /// Umrandung der nicht deaktivierten Eingabefelder
        /// </summary>
        public Color DialogTextBoxNormalBorderColor { get; set; }
        /// <summary>
        /// Im disabled-Zustand verändert auch die TextBox ihre Randfarbe
        /// </summary>
        public Color DialogTextBoxDisabledBorderColor { get; set; }
        public Color DialogTextBoxBackgroundColor { get; set; }
        public Color DisabledTextEditBackgroundColor { get; set; }
        public Color ReadOnlyTextEditBackgroundColor { get; set; }
        public Color TextEditBackgroundColor { get; set; }
        public Color CueTextColor { get; set; }
    }
}
