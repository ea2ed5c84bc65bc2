/*
 * Paints a footer drop-down button with its own skin. Outside design mode, the button face comes
 * from the ButtonZetaFooter element of the default look and feel's common skin. The arrow comes
 * from the ButtonZetaFooter drop-down glyph of the provider's skin. Text and arrow colors come
 * from the footer check button painter, using the owner's view-info state rather than the state in
 * the paint arguments. Sizing and drawing the arrow both pick the glyph image with
 * CalcDropDownArrowGlyphIndex, and the owner can ask for the arrow to be centered in the whole
 * button.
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
using SolsaRel.Skinning.CustomButton.FooterCheck;

namespace SolsaRel.Skinning.CustomDropDownButton.Footer
{
    public class MyFormFooterDropDownButtonSkinEditorPainter : SkinEditorButtonPainter
    {
        private readonly MyFormFooterDropDownButton _owner;

        public MyFormFooterDropDownButtonSkinEditorPainter(ISkinProvider provider, MyFormFooterDropDownButton owner) : base(provider)
        {
            _owner = owner;           
        }

        protected override Color GetForeColor(EditorButtonObjectInfoArgs e)
        {
            // Uses the owner's view-info state, so the color follows the owner control even when
            // e.State says something else.
            return MyFormFooterCheckButtonSkinEditorButtonPainter.DoGetForeColor(_owner.GetViewInfo().State);
        }

        protected override void DrawFocusRect(EditorButtonObjectInfoArgs e, Rectangle rect)
        {
            // The rectangle is drawn unless the owner sets ShowFocusRectangle to False, so Default
            // and True both draw it; without an owner it is always drawn, using e.State.
            if (_owner == null || _owner.ShowFocusRectangle != DefaultBoolean.False)
            {
                var state = _owner == null ? e.State : _owner.GetViewInfo().State;
                rect.Offset(-1, 1);
                rect.Height -= 2;
                rect.Width -= -2;
                // Any state that includes the Hot flag gets the hover color; all other states get
                // the normal color.
                Color c = state.HasFlag(ObjectState.Hot) ? SkinHelper.DialogButtonFocusRectangleHoverColor : SkinHelper.DialogButtonFocusRectangleNormalColor;
                e.Paint.DrawFocusRectangle(e.Graphics, rect, c, Color.Empty);
            }
        }

        protected override SkinElement GetSkinElement(EditorButtonObjectInfoArgs e, DevExpress.XtraEditors.Controls.ButtonPredefines kind)
        {
            // The designer keeps the stock skin element, so the custom ButtonZetaFooter element is
            // only used at run time.
            if (DesignModeHelper.IsDesignMode)
            {
                return base.GetSkinElement(e, kind);
            }
            var skin = CommonSkins.GetSkin(UserLookAndFeel.Default.ActiveLookAndFeel);
            return skin["ButtonZetaFooter"];
        }

        protected override Size CalcDropDownArrowSize(EditorButtonObjectInfoArgs e)
        {
            // DrawDropDownArrow is read from the arguments by name through reflection; when it is
            // false, the base size is used.
            if (!ReflectionHelpers.GetProperty<bool>(e, "DrawDropDownArrow"))
            {
                return base.CalcDropDownArrowSize(e);
            }
            return MyCalcDropDownArrowSizeCore(e);
        }

        private SkinGlyph MyGetDropDownArrowGlyph()
        {
            return CommonSkins.GetSkin(Provider)["ButtonZetaFooter" + CommonSkins.SkinDropDownButton2].Glyph;
        }

        private Size MyCalcDropDownArrowSizeCore(EditorButtonObjectInfoArgs ee)
        {
            SkinGlyph dropDownArrowGlyph = MyGetDropDownArrowGlyph();
            // A skin without this glyph gives Size.Empty, so no space is reserved for the arrow.
            return dropDownArrowGlyph == null ? Size.Empty : dropDownArrowGlyph.GetImageBounds(CalcDropDownArrowGlyphIndex(ee.State)).Size;
        }

        protected override void DrawDropDownArrow(EditorButtonObjectInfoArgs ee, Rectangle dropDownArrowRect)
        {
            SkinGlyph dropDownArrowGlyph = MyGetDropDownArrowGlyph();
            if (dropDownArrowGlyph == null) return;
            ImageAttributes stream = ImageColorizer.GetColoredAttributes(GetForeColor(ee));
            Image image = dropDownArrowGlyph.GetImages().Images[CalcDropDownArrowGlyphIndex(ee.State)];                                

            if (_owner.WantCenterDropDownArrow)
            {
                var sz = CalcDropDownArrowSize(ee);
                var r = GetObjectClientRectangle(ee);
                // Centers the arrow in the client rectangle. For example, a 100x30 rectangle at
                // the origin and an 8x4 arrow give (46, 13, 8, 4).
                dropDownArrowRect = new Rectangle(r.X + (r.Width - sz.Width) / 2, r.Y + (r.Height - sz.Height) / 2, sz.Width, sz.Height);
            }            
            ee.Graphics.DrawImage(image, dropDownArrowRect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, stream);                        
        }
    }
}
