/*
 * The editor button painter chosen by MyImageComboBoxEditViewInfo outside design mode. A Glyph
 * button that has an image and allows glyph skinning gets that image recoloured: HotImageColor
 * while hot, NormalImageColor otherwise. Other button kinds use the base drawing. Skin elements
 * are taken from the editors skin under the base element's name with "ZetaEditors" in front.
 */
using System.Drawing;
using System.Drawing.Imaging;
using DevExpress.Skins;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;

namespace SolsaRel.Skinning.CustomImageComboBoxEdit
{
    public class MyImageComboBoxSkinEditorButtonPainter : SkinEditorButtonPainter
    {
        public MyImageComboBoxSkinEditorButtonPainter(ISkinProvider provider) : base(provider)
        {
        }

        protected override Color GetForeColor(EditorButtonObjectInfoArgs e)
        {
            return e.State.HasFlag(ObjectState.Hot) 
                ? SkinHelper.HotImageColor 
                : SkinHelper.NormalImageColor;
        }

        protected override void DrawKindImage(EditorButtonObjectInfoArgs e, Rectangle rect)
        {
            if (e.Button.Kind != DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph)
            {
                base.DrawKindImage(e, rect);
                return;
            }
            if (e.IsImageExists && e.GetAllowGlyphSkinning())
            {
                // The source rectangle covers the whole image at e.ImageSize; DrawImage scales it
                // into rect and applies the colour attributes.
                var imgRect = new Rectangle(Point.Empty, e.ImageSize);
                var color = GetForeColor(e);
                var ia = ImageColorizer.GetColoredAttributes(color);
                if (e.Button.Image != null)
                {
                    var image = e.Button.Image;
                    e.Cache.Paint.DrawImage(e.Graphics, image, rect , imgRect, ia);
                    return;
                }
                // With no Button.Image, or when glyph skinning doesn't apply, the base draws the
                // glyph uncoloured.
                base.DrawKindImage(e, rect);
                return;
            }
            base.DrawKindImage(e, rect);
        }

        protected override SkinElement GetSkinElement(EditorButtonObjectInfoArgs e,
            DevExpress.XtraEditors.Controls.ButtonPredefines kind)
        {
            if(DesignModeHelper.IsDesignMode)
                return base.GetSkinElement(e, kind);
            var skinElement = base.GetSkinElement(e, kind);
            // A base element named X is replaced by the element named "ZetaEditorsX" in the same
            // skin, so the skin must define the prefixed names.
            var newSkinElementName = "ZetaEditors" + skinElement.ElementName;
            var skin = EditorsSkins.GetSkin(Provider);
            return skin[newSkinElementName];
        }
    }
}
