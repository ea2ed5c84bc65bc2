/*
 * Draws the dropdown's editor buttons. Glyphs are tinted with the skin's hot or normal image
 * colour, and button skin elements are looked up under prefixed names. The view info creates this
 * painter outside design mode.
 */
using System.Drawing;
using System.Drawing.Imaging;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;
using DevExpress.Skins;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;


namespace NorvoFen.ExtendedControls.Core.Skinning.CustomImageComboBoxEdit
{
    public class MyImageComboBoxSkinEditorButtonPainter : SkinEditorButtonPainter
    {
        public MyImageComboBoxSkinEditorButtonPainter(ISkinProvider provider) : base(provider)
        {
        }

        /// <summary>
        /// The Hot state picks HotImageColor and every other state picks NormalImageColor; this
        /// colour also tints glyphs in DrawKindImage.
        /// </summary>
        protected override Color GetForeColor(EditorButtonObjectInfoArgs e)
        {
            return e.State.HasFlag(DevExpress.Utils.Drawing.ObjectState.Hot) 
                ? ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.HotImageColor 
                : ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.NormalImageColor;
        }

        /// <summary>
        /// Only a Glyph button with an image, glyph skinning allowed and Button.Image set is drawn
        /// here. Every other path goes to the base painter, except a Glyph button without an image,
        /// which this method does not draw.
        /// </summary>
        protected override void DrawKindImage(EditorButtonObjectInfoArgs e, Rectangle rect)
        {
            if (e.Button.Kind == ButtonPredefines.Glyph)
            {
                if (e.IsImageExists)
                {
                    if (e.GetAllowGlyphSkinning())
                    {
                        // The source is the whole image, from its top-left corner to ImageSize.
                        Rectangle srcRect = new Rectangle(Point.Empty, e.ImageSize);
                        ImageAttributes attr = ImageColorizer.GetColoredAttributes(GetForeColor(e));
                        if (e.Button.Image != null)
                        {
                            Image img = e.Button.Image;
                            e.Cache.Paint.DrawImage(e.Graphics, img, rect, srcRect, attr);
                            return;
                        }
                        else
                        {
                            base.DrawKindImage(e, rect);
                        }
                    }
                    else
                    {
                        base.DrawKindImage(e, rect);
                    }


                }
            }
            else
            {
                base.DrawKindImage(e, rect);
            }
        }


        protected override SkinElement GetSkinElement(EditorButtonObjectInfoArgs e, ButtonPredefines kind)
        {
            if (DesignModeHelper.IsDesignMode)
                return base.GetSkinElement(e, kind);

            // Example: a base element named Button is replaced by ZetaEditorsButton from the
            // editors skin of the same provider, so the active skin needs elements under those
            // prefixed names.
            SkinElement skin = base.GetSkinElement(e, kind);
            var newElementName = $"ZetaEditors{skin.ElementName}";

            return EditorsSkins.GetSkin(Provider)[newElementName];
        }
    }
}
