/*
 * Draws the window title on the base form painter in the current skin's caption font and active or
 * inactive caption color. DrawText takes the title and text area from the base painter and builds
 * an appearance from the default one. It then centers a one-line-high box vertically in TextBounds
 * and draws the string into it, trimmed with an ellipsis.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel.Helpers;
using DevExpress.Skins;
using DevExpress.Skins.XtraForm;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomForm {
	/// <summary>
	///     Andere Färbung der Fensterleiste, Titel-Farbe
	/// </summary>
	public sealed class MyFormBorderPainter: FormPainter {
        public MyFormBorderPainter(Control form, FormUserLookAndFeel provider)
            : base(form, provider) {
        }
        /// <summary>
        /// Zeichnet den Titel in der Titelleiste selbst, ohne leuchtenden Effekt,
        /// mit der Schrift und den Farben des aktuellen Skins.
        /// </summary>
        protected override void DrawText(GraphicsCache cache) {
            string txt = Text;
            // Nothing is drawn for an empty title or an empty text area.
            if(string.IsNullOrEmpty(txt) || (TextBounds.IsEmpty)) {
                return;
            }
            AppearanceObject appearanceObject = new AppearanceObject(GetDefaultAppearance()) {
                Font = ProducerSkinManager.Instance.Common.WindowCaptionFont
            };

            Color color = IsWindowActive ? ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.FormActiveCaptionColor : ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.FormInactiveCaptionColor;
            appearanceObject.TextOptions.Trimming = Trimming.EllipsisCharacter;
            // The width stays TextBounds.Width and only the height shrinks to one line of the
            // caption font, so the text sits vertically centered in the title area.
            Rectangle textBounds = RectangleHelper.GetCenterBounds(TextBounds, new Size(TextBounds.Width, appearanceObject.CalcDefaultTextSize(cache.Graphics).Height));
            cache.DrawString(txt, appearanceObject.Font, ProducerSkinManager.Instance.GetUntranslatedBrush(color), textBounds, appearanceObject.GetStringFormat());
        }
    }
}
