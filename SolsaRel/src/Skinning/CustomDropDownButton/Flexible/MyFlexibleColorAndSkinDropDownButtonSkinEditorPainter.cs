/*
 * Paints the skinned body and the drop-down arrow of a flexible drop-down button. The skin element
 * and the colors come from the owner, and the colors depend on the owner's current view-info
 * state. Outside design mode, the body element is looked up by the owner's element name in the
 * default look-and-feel's common skin. The arrow glyph is looked up under that name joined with
 * the common drop-down arrow element name, and falls back to the common element. Arrow sizing and
 * arrow drawing share that lookup, and the arrow is tinted with the owner's text color.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Reflection;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using SolsaRel.General;

namespace SolsaRel.Skinning.CustomDropDownButton.Flexible
{
    public class MyFlexibleColorAndSkinDropDownButtonSkinEditorPainter : SkinEditorButtonPainter
    {
        private readonly MyFlexibleColorAndSkinDropDownButton _owner;

        public MyFlexibleColorAndSkinDropDownButtonSkinEditorPainter(ISkinProvider provider, MyFlexibleColorAndSkinDropDownButton owner) : base(provider)
        {
            _owner = owner;           
        }

        protected override Color GetForeColor(EditorButtonObjectInfoArgs e)
        {
            var state = _owner.GetViewInfo().State;
            return _owner.GetForeColor(state);
        }

        protected override void DrawFocusRect(EditorButtonObjectInfoArgs e, Rectangle rect)
        {
            if (_owner.WantDrawFocusRectangle)
            {
                var state = _owner == null ? e.State : _owner.GetViewInfo().State;
                // Same geometry as the other painters: one pixel left and down, 2 shorter and 2
                // wider.
                rect.Offset(-1, 1);
                rect.Height -= 2;
                rect.Width -= -2;
                Color c = _owner.GetFocusRectangleColor(state);
                e.Paint.DrawFocusRectangle(e.Graphics, rect, c, Color.Empty);
            }
            else
            {
                if (_owner == null)
                {
                    base.DrawFocusRect(e, rect);
                }
            }
        }

        protected override SkinElement GetSkinElement(EditorButtonObjectInfoArgs e, DevExpress.XtraEditors.Controls.ButtonPredefines kind)
        {
            // In the designer the base skin element is used, so the design surface does not depend
            // on the owner's element name.
            if (DesignModeHelper.IsDesignMode)
            {
                return base.GetSkinElement(e, kind);
            }
            // Outside design mode the element is read from the default look-and-feel's common
            // skin, not from the provider passed to the constructor.
            var skin = CommonSkins.GetSkin(UserLookAndFeel.Default.ActiveLookAndFeel);
            return skin[_owner.GetSkinElementName()];
        }

        protected override Size CalcDropDownArrowSize(EditorButtonObjectInfoArgs e)
        {
            // The args flag is read by property name through a reflection helper; when it is false
            // the base arrow size is kept.
            if (!ReflectionHelpers.GetProperty<bool>(e, "DrawDropDownArrow"))
            {
                return base.CalcDropDownArrowSize(e);
            }
            return MyCalcDropDownArrowSizeCore(e);
        }

        private SkinGlyph MyGetDropDownArrowGlyph()
        {
            // The owner-specific arrow element is named by appending the common drop-down-button
            // element name to the owner's element name; when the skin has no such element, the
            // common element's glyph is used.
            var skinElement = CommonSkins.GetSkin(Provider)[_owner.GetSkinElementName() + CommonSkins.SkinDropDownButton2];
            if (skinElement != null)
            {
                return skinElement.Glyph;
            }
            return CommonSkins.GetSkin(Provider)[CommonSkins.SkinDropDownButton2].Glyph;
        }

        private Size MyCalcDropDownArrowSizeCore(EditorButtonObjectInfoArgs ee)
        {
            SkinGlyph dropDownArrowGlyph = MyGetDropDownArrowGlyph();
            // A missing glyph yields an empty size; otherwise the size is that of the glyph image
            // chosen for the current state.
            return dropDownArrowGlyph == null ? Size.Empty : dropDownArrowGlyph.GetImageBounds(CalcDropDownArrowGlyphIndex(ee.State)).Size;
        }

        protected override void DrawDropDownArrow(EditorButtonObjectInfoArgs ee, Rectangle dropDownArrowRect)
        {
            SkinGlyph dropDownArrowGlyph = MyGetDropDownArrowGlyph();
            if (dropDownArrowGlyph == null) return;
            // The arrow image is tinted with the same text color the owner gives for its current
            // state.
            ImageAttributes stream = ImageColorizer.GetColoredAttributes(GetForeColor(ee));
            Image image = dropDownArrowGlyph.GetImages().Images[CalcDropDownArrowGlyphIndex(ee.State)];                                

            // When centering is wanted, the given rectangle is replaced by one of the arrow's own
            // size centered in the client area: a 100x30 area at (0,0) with an 8x4 arrow gives
            // (46,13) sized 8x4.
            if (_owner.WantCenterDropDownArrow)
            {
                var sz = CalcDropDownArrowSize(ee);
                var r = GetObjectClientRectangle(ee);
                dropDownArrowRect = new Rectangle(r.X + (r.Width - sz.Width) / 2, r.Y + (r.Height - sz.Height) / 2, sz.Width, sz.Height);
            }            
            ee.Graphics.DrawImage(image, dropDownArrowRect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, stream);                        
        }
    }
}
