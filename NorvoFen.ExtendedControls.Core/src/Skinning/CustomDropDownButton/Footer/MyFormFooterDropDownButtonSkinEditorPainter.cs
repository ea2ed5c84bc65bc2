/*
 * Paints the footer drop-down button with the ButtonZetaFooter skin element. The text and arrow
 * colour, and the focus colour, come from the owning button's view-info state, not from the paint
 * arguments. The drop-down arrow is the footer skin's own glyph, recoloured to the text colour and
 * optionally centred in the button.
 */
using System.Drawing;
using System.Drawing.Imaging;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ButtonPanel;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;
using NorvoFen.ExtendedControls.Core.General;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.FooterCheck;
using NorvoFen.ExtendedControls.Core.Skinning.CustomTextEdit;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomDropDownButton.Footer
{
    public class MyFormFooterDropDownButtonSkinEditorPainter : SkinEditorButtonPainter
    {
        /// <summary>
        /// The owner supplies the state, the focus-rectangle switch and WantCenterDropDownArrow.
        /// </summary>
        private readonly MyFormFooterDropDownButton _owner;

        public MyFormFooterDropDownButtonSkinEditorPainter(ISkinProvider provider, MyFormFooterDropDownButton owner) : base(provider)
        {
            _owner = owner;

        }

        /// <summary>
        /// The owner's view-info state is used instead of e.State, so the colour follows the whole
        /// button.
        /// </summary>
        protected override Color GetForeColor(EditorButtonObjectInfoArgs e)
        {
            return MyFormFooterCheckButtonSkinEditorButtonPainter.DoGetForeColor(_owner.GetViewInfo().State);
        }

        protected override void DrawFocusRect(EditorButtonObjectInfoArgs e, Rectangle rect)
        {
            var b = _owner;
            // MyFormFooterDropDownButton sets ShowFocusRectangle to False in OnCreateControl, so
            // after that this draws only if the property is changed back.
            if (b == null || b.ShowFocusRectangle != DevExpress.Utils.DefaultBoolean.False)
            {
                var state = _owner?.GetViewInfo().State ?? e.State;
                // The rectangle moves 1 px left and down and loses 2 px of height, for example
                // (10,5,40,20) becomes (9,6,…,18).
                rect.Offset(-1, 1);
                rect.Height -= 2;
                rect.Width -= -2;
                var color = state.HasFlag(ObjectState.Hot)
                    ? ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.ButtonAppearanceInfos
                        .DialogButtonFocusRectangleHoverColor
                    : ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.ButtonAppearanceInfos
                        .DialogButtonFocusRectangleNormalColor;
                e.Paint.DrawFocusRectangle(e.Graphics, rect, color, Color.Empty);
            }
        }

        protected override SkinElement GetSkinElement(EditorButtonObjectInfoArgs e,
            ButtonPredefines kind)
        {
            if (DesignModeHelper.IsDesignMode)
            {
                return base.GetSkinElement(e, kind);
            }

            // Outside design mode every button kind gets the same footer element from the default
            // look and feel.
            return CommonSkins.GetSkin(UserLookAndFeel.Default.ActiveLookAndFeel)["ButtonZetaFooter"];
        }

        protected override Size CalcDropDownArrowSize(EditorButtonObjectInfoArgs e)
        {
            // DrawDropDownArrow is read from the arguments by name through ReflectionHelpers. When
            // it is false, the base size applies; otherwise the footer glyph's image size for the
            // current state is used, or Size.Empty if there is no glyph.
            if (!ReflectionHelpers.GetProperty<bool>(e, "DrawDropDownArrow"))
                return base.CalcDropDownArrowSize(e);
            return this.MyCalcDropDownArrowSizeCore(e);
        }

        private SkinGlyph MyGetDropDownArrowGlyph()
        {
            // This takes the painter's own provider, whereas GetSkinElement takes the default look
            // and feel.
            return CommonSkins.GetSkin(Provider)["ButtonZetaFooter" + CommonSkins.SkinDropDownButton2].Glyph;
        }

        private Size MyCalcDropDownArrowSizeCore(EditorButtonObjectInfoArgs ee)
        {
            SkinGlyph dropDownArrowGlyph = this.MyGetDropDownArrowGlyph();
            if (dropDownArrowGlyph != null)
                return dropDownArrowGlyph.GetImageBounds(this.CalcDropDownArrowGlyphIndex(ee.State)).Size;
            return Size.Empty;
        }

        protected override void DrawDropDownArrow(EditorButtonObjectInfoArgs ee,
            Rectangle dropDownArrowRect)
        {
            var dropDownArrowGlyph = this.MyGetDropDownArrowGlyph();

            if (dropDownArrowGlyph == null) return;

            // The glyph is recoloured to the same colour as the text.
            var coloredAttributes = ImageColorizer.GetColoredAttributes(this.GetForeColor(ee));
            var image = dropDownArrowGlyph.GetImages()
                .Images[this.CalcDropDownArrowGlyphIndex(ee.State)];

            if (_owner.WantCenterDropDownArrow)
            {
                var rectDropArrow = this.CalcDropDownArrowSize(ee);
                var clientRectangle = this.GetObjectClientRectangle(ee);
                // Centring uses integer division. A client rectangle of X 0, width 20 with an
                // 8-pixel-wide arrow gives X 6; height 24 with a 4-pixel arrow gives Y 10.
                dropDownArrowRect = new Rectangle(clientRectangle.X + (clientRectangle.Width - rectDropArrow.Width) / 2,
                    clientRectangle.Y + (clientRectangle.Height - rectDropArrow.Height) / 2, rectDropArrow.Width,
                    rectDropArrow.Height);
            }

            // The whole source image is scaled into dropDownArrowRect.
            ee.Graphics.DrawImage(image, dropDownArrowRect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel,
                coloredAttributes);
        }
    }
}
