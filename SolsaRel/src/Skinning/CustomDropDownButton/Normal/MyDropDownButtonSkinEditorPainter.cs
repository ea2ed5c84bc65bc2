/*
 * Skin editor painter for MyDropDownButton, which its view info picks when the arrow style is
 * Hide. It draws the text and the arrow in the dialog text color. It draws a focus rectangle whose
 * color depends on hover, but only when the owner allows one.
 */
using System.Drawing;
using System.Drawing.Imaging;
using DevExpress.Skins;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;

namespace SolsaRel.Skinning.CustomDropDownButton.Normal
{
    public class MyDropDownButtonSkinEditorPainter : SkinEditorButtonPainter
    {
        private readonly MyDropDownButton _owner;

        public MyDropDownButtonSkinEditorPainter(ISkinProvider provider, MyDropDownButton owner) : base(provider)
        {
            _owner = owner;
        }

        protected override Color GetForeColor(EditorButtonObjectInfoArgs e)
        {
            return SkinHelper.DialogButtonTextColor;
        }

        protected override void DrawFocusRect(EditorButtonObjectInfoArgs e, Rectangle rect)
        {
            // A rectangle is drawn when there is no owner or when ShowFocusRectangle is anything
            // other than False, so both Default and True draw one.
            if (_owner == null || _owner.ShowFocusRectangle != DevExpress.Utils.DefaultBoolean.False)
            {
                var state = _owner == null ? e.State : _owner.GetViewInfo().State;
                rect.Offset(-1, 1);
                rect.Height -= 2;
                rect.Width -= -2;
                Color c = state.HasFlag(ObjectState.Hot) ? SkinHelper.DialogButtonFocusRectangleHoverColor : SkinHelper.DialogButtonFocusRectangleNormalColor;
                e.Paint.DrawFocusRectangle(e.Graphics, rect, c, Color.Empty);
            }            
        }

        protected override void DrawDropDownArrow(EditorButtonObjectInfoArgs ee, Rectangle dropDownArrowRect)
        {
            SkinGlyph dropDownArrowGlyph = GetDropDownArrowGlyph();
            if (dropDownArrowGlyph == null) return;
            // The glyph image for the current state is tinted with the fixed dialog text color
            // that GetForeColor returns.
            ImageAttributes stream = ImageColorizer.GetColoredAttributes(GetForeColor(ee));
            Image image = dropDownArrowGlyph.GetImages().Images[base.CalcDropDownArrowGlyphIndex(ee.State)];
            // The image is stretched over the whole rectangle it is given, with no centering.
            ee.Graphics.DrawImage(image, dropDownArrowRect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, stream);
        }
    }
}
