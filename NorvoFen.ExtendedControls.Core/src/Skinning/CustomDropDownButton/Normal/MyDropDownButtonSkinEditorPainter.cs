/*
 * A skin editor-button painter that MyDropDownButtonViewInfo uses when the drop-down arrow style
 * is Hide. The text color is fixed to the skin's dialog button text color. A focus rectangle is
 * drawn in the skin's focus colors unless the owning button has ShowFocusRectangle set to False.
 * Any drop-down arrow glyph is tinted with that same text color.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using DevExpress.Skins;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomDropDownButton.Normal
{
  public class MyDropDownButtonSkinEditorPainter : SkinEditorButtonPainter
  {
    private readonly MyDropDownButton _owner;

    public MyDropDownButtonSkinEditorPainter(ISkinProvider provider, MyDropDownButton owner)
      : base(provider)
    {
      _owner = owner;
    }

    protected override Color GetForeColor(EditorButtonObjectInfoArgs e)
    {
      return ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.ButtonAppearanceInfos.DialogButtonTextColor;
    }


    protected override void DrawFocusRect(EditorButtonObjectInfoArgs e, Rectangle rect)
    {
      MyDropDownButton owner = _owner;
      // The rectangle is drawn for a null owner or for a ShowFocusRectangle of True or Default.
      // MyDropDownButton sets False on creation, so for that button it is normally skipped.
      if (owner == null || owner.ShowFocusRectangle != DevExpress.Utils.DefaultBoolean.False)
      {
        ObjectState state = _owner?.GetViewInfo().State ?? e.State;
        // Uses the same geometry as the other drop-down painters: offset (-1,1), two pixels
        // shorter and two pixels wider.
        rect.Offset(-1, 1);
        rect.Height -= 2;
        rect.Width -= -2;
        var cfg = ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.ButtonAppearanceInfos;
        var visibleColor = state.HasFlag(ObjectState.Hot) ? cfg.DialogButtonFocusRectangleHoverColor : cfg.DialogButtonFocusRectangleNormalColor;
        e.Paint.DrawFocusRectangle(e.Graphics, rect, visibleColor, Color.Empty);
      }
    }

    protected override void DrawDropDownArrow(EditorButtonObjectInfoArgs ee, Rectangle dropDownArrowRect)
    {
      // When the skin has no arrow glyph, nothing is drawn.
      var dropDownArrowGlyph = GetDropDownArrowGlyph(null);
      if (dropDownArrowGlyph == null)
      {
        return;
      }

      // Colorizes the glyph with the caption color so that the arrow matches the text.
      ImageAttributes attr = ImageColorizer.GetColoredAttributes(GetForeColor(ee));

      // The button state selects the image from the glyph's image list, and the whole image is
      // scaled into dropDownArrowRect.
      Image image = dropDownArrowGlyph.GetImages().Images[CalcDropDownArrowGlyphIndex(ee.State)];
      ee.Graphics.DrawImage(image, dropDownArrowRect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attr);
    }
  }
}
