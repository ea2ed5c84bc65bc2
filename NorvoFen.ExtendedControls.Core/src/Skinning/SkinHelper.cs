using System.Drawing;
using NorvoFen.ExtendedControls.Core.Skinning.CustomForm;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Skinning
{
    /// <summary>
    /// Kurzzugriff auf die Farben des aktuell gewählten Skins (ProducerSkinManager.Instance.CurrentSkin),
    /// wie ihn die älteren Aufrufer (SolsaRel.Skinning.SkinHelper) als feste Werte kannten.
    /// </summary>
    public static class SkinHelper
    {
        private static MyDialogElementAppearanceInfos dialogElements =>
            ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos;

        public static Color DialogElementTextColor => dialogElements.DialogElementTextColor;

        public static Color DialogBackgroundColor => dialogElements.DialogBackgroundColor;

        public static Color IconNormalColor => dialogElements.IconNormalColor;

        public static Color IconSelectedColor => dialogElements.IconSelectedColor;

        public static Color DialogTextBoxNormalBorderColor =>
            dialogElements.TextBoxAppearanceInfos.DialogTextBoxNormalBorderColor;

        public static Color DialogTextBoxHoverBorderColor =>
            dialogElements.TextBoxAppearanceInfos.DialogTextBoxHoverBorderColor;

        public static Color DialogFooterBackgroundColor => dialogElements.DialogFooterBackgroundColor;

        public static Color DisabledTextColor => dialogElements.DisabledTextColor;

        public static Color FormElementThinBorderColor => dialogElements.FormElementThinBorderColor;

        public static Color DialogTextBoxBackgroundColor =>
            dialogElements.TextBoxAppearanceInfos.DialogTextBoxBackgroundColor;

        public static Color ReadOnlyTextEditBackgroundColor =>
            dialogElements.TextBoxAppearanceInfos.ReadOnlyTextEditBackgroundColor;

        /// <summary>
        /// besser das benutzen, damit man nicht doppelt Brush, Pen oder so anlegt
        /// </summary>
        public static Brush GetUntranslatedBrush(Color color) =>
            ProducerSkinManager.Instance.GetUntranslatedBrush(color);

        /// <summary>
        /// besser das benutzen, damit man nicht doppelt Brush, Pen oder so anlegt
        /// </summary>
        public static Pen GetUntranslatedPen(Color color) =>
            ProducerSkinManager.Instance.GetUntranslatedPen(color);
    }
}
