/*
 * Two painters for the flexible drop-down button: one wraps another button painter, the other
 * paints from the skin. Both take fore color and focus-rectangle color from the owning button,
 * using the state in the owner's view info rather than the state in the paint arguments, and both
 * draw the focus rectangle only when the owner asks for it. The skin painter also takes its skin
 * element and arrow glyph from names the owner supplies, and it tints the arrow and can center it.
 */
using System.Drawing;
using System.Drawing.Imaging;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using NorvoFen.ExtendedControls.Core.General;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomDropDownButton.Flexible
{
    public class MyFlexibleColorAndSkinDropDownButtonPainter : DevExpress.XtraEditors.Drawing.DropDownButtonPainter
    {
        private readonly MyFlexibleColorAndSkinDropDownButton _owner;

        public MyFlexibleColorAndSkinDropDownButtonPainter(EditorButtonPainter getPainter, MyFlexibleColorAndSkinDropDownButton owner)
            : base(getPainter)
        {
            _owner = owner;
        }

        protected override Color GetForeColor(EditorButtonObjectInfoArgs e)
        {
            // The state comes from the owner's view info, so the color follows the button as a
            // whole and not the arguments of a single paint call.
            var state = this._owner.GetViewInfo().State;
            return this._owner.GetForeColor(state);
        }

        protected override void DrawFocusRect(EditorButtonObjectInfoArgs e, Rectangle rect)
        {
            if (_owner.WantDrawFocusRectangle)
            {
                var state = _owner?.GetViewInfo().State;
                // Moves left 1 and down 1, then height shrinks by 2 and width grows by 2:
                // (10,10,50,20) becomes (9,11,52,18).
                rect.Offset(-1, 1);
                rect.Height -= 2;
                rect.Width -= -2;

                // Falls back to Normal when no state can be read.
                var color = this._owner.GetFocusRectangleColor(state ?? ObjectState.Normal);
                e.Paint.DrawFocusRectangle(e.Graphics, rect, color, Color.Empty);
            }
            else
            {
                // When the owner turns the focus rectangle off, nothing is drawn here.
                var b = _owner;
                if (b == null)
                {
                    base.DrawFocusRect(e, rect);
                }
            }
        }
    }

    /// <summary>
    /// Skin-based painter that takes its skin element, arrow glyph and colors from the owner; its
    /// focus-rectangle logic matches the wrapping painter above.
    /// </summary>
    public class MyFlexibleColorAndSkinDropDownButtonSkinEditorPainter : SkinEditorButtonPainter
    {
        private readonly MyFlexibleColorAndSkinDropDownButton _owner;

        public MyFlexibleColorAndSkinDropDownButtonSkinEditorPainter(ISkinProvider provider,
            MyFlexibleColorAndSkinDropDownButton owner)
            : base(provider)
        {
            _owner = owner;
        }

        protected override Color GetForeColor(EditorButtonObjectInfoArgs e)
        {
            var state = this._owner.GetViewInfo().State;
            return this._owner.GetForeColor(state);
        }

        protected override void DrawFocusRect(EditorButtonObjectInfoArgs e, Rectangle rect)
        {
            if (this._owner.WantDrawFocusRectangle)
            {
                var state = this._owner?.GetViewInfo().State ?? ObjectState.Normal;
                rect.Offset(-1, 1);
                rect.Height -= 2;
                rect.Width -= -2;

                var color = this._owner.GetFocusRectangleColor(state);
                e.Paint.DrawFocusRectangle(e.Graphics, rect, color, Color.Empty);
            }
            else
            {
                var b = _owner;
                if (b == null)
                {
                    base.DrawFocusRect(e, rect);
                }
            }
        }

        protected override SkinElement GetSkinElement(EditorButtonObjectInfoArgs e, ButtonPredefines kind)
        {
            if (DesignModeHelper.IsDesignMode)
            {
                return base.GetSkinElement(e, kind);
            }

            // Outside design mode the element is looked up by the owner's element name in the
            // common skin of the default look and feel, not of the provider passed in.
            return CommonSkins.GetSkin(UserLookAndFeel.Default.ActiveLookAndFeel)[_owner.GetSkinElementName()];
        }

        protected override Size CalcDropDownArrowSize(EditorButtonObjectInfoArgs e)
        {
            // DrawDropDownArrow is read by name through reflection; when it is false, the base
            // size is used.
            if (!ReflectionHelpers.GetProperty<bool>(e, "DrawDropDownArrow"))
                return base.CalcDropDownArrowSize(e);
            return this.MyCalcDropDownArrowSizeCore(e);
        }

        private SkinGlyph MyGetDropDownArrowGlyph()
        {
            // Looks for an owner-specific arrow element, named by the owner's element name
            // followed by the standard drop-down button name, and falls back to the standard
            // element's glyph when none exists.
            var s = CommonSkins.GetSkin(Provider)[this._owner.GetSkinElementName() + CommonSkins.SkinDropDownButton2];
            if (s == null)
            {
                return CommonSkins.GetSkin(Provider)[CommonSkins.SkinDropDownButton2].Glyph;
            }

            return s.Glyph;
        }

        private Size MyCalcDropDownArrowSizeCore(EditorButtonObjectInfoArgs ee)
        {
            SkinGlyph dropDownArrowGlyph = this.MyGetDropDownArrowGlyph();
            // No glyph gives an empty size, which matches DrawDropDownArrow drawing nothing in
            // that case.
            if (dropDownArrowGlyph == null)
                return Size.Empty;
            return dropDownArrowGlyph.GetImageBounds(this.CalcDropDownArrowGlyphIndex(ee.State)).Size;
        }

        protected override void DrawDropDownArrow(EditorButtonObjectInfoArgs ee,
            Rectangle dropDownArrowRect)
        {
            var dropDownArrowGlyph = this.MyGetDropDownArrowGlyph();

            if (dropDownArrowGlyph == null) return;

            // The arrow is tinted with the same fore color as the text, and the image index
            // follows the paint state.
            var coloredAttributes = ImageColorizer.GetColoredAttributes(this.GetForeColor(ee));
            var image = dropDownArrowGlyph.GetImages()
                .Images[this.CalcDropDownArrowGlyphIndex(ee.State)];

            if (_owner.WantCenterDropDownArrow)
            {
                var rectDropArrow = this.CalcDropDownArrowSize(ee);
                var clientRectangle = this.GetObjectClientRectangle(ee);
                // Centers the arrow in the client rectangle with integer division: a 20x30 client
                // at (0,0) and an 8x4 arrow give (6,13,8,4).
                dropDownArrowRect = new Rectangle(clientRectangle.X + (clientRectangle.Width - rectDropArrow.Width) / 2,
                    clientRectangle.Y + (clientRectangle.Height - rectDropArrow.Height) / 2, rectDropArrow.Width,
                    rectDropArrow.Height);
            }

            // Draws the whole source image scaled into the target rectangle through the tinting
            // attributes.
            ee.Graphics.DrawImage(image, dropDownArrowRect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel,
                coloredAttributes);
        }
    }
}
