/*
 * Draws progress borders from skin elements named with a ZetaDarker prefix instead of the standard
 * element names.
 */
using DevExpress.Skins;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Drawing;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomProgressBar.DarkerMarquee {
    public class MyDarkerSkinProgressBorderPainter(ISkinProvider provider, bool horz) : SkinProgressBorderPainter(provider, horz) {
        protected override SkinElementInfo CreateInfo(ObjectInfoArgs e) {
            var skin = EditorsSkins.GetSkin(Provider);
            // IsHorz picks the horizontal or vertical element name, and the skin is looked up
            // again on every call.
            return new SkinElementInfo(skin[IsHorz ? "ZetaDarker" + EditorsSkins.SkinProgressBorder : "ZetaDarker" + EditorsSkins.SkinProgressBorderVert]);
        }
    }
}
