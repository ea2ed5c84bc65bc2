/*
 * A skin drop-down painter that fixes the caption color to the skin's dialog button text color. It
 * draws the focus rectangle in the skin's single ButtonFocusRectangleColor, whatever the hover
 * state.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Skins;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomDropDownButton.Normal
{
  public class MySkinDropDownButtonPainter : SkinDropDownButtonPainter
  {
    private readonly MyDropDownButton _owner;

    public MySkinDropDownButtonPainter(ISkinProvider lookAndFeel, MyDropDownButton ownerControl)
      : base(lookAndFeel)
    {
      _owner = ownerControl;
    }

    protected override System.Drawing.Color GetForeColor(EditorButtonObjectInfoArgs e)
    {
      return ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.ButtonAppearanceInfos.DialogButtonTextColor;
    }
    protected override void DrawFocusRect(EditorButtonObjectInfoArgs e, Rectangle rect)
    {
      // Adjusts the rectangle like the other drop-down painters: offset (-1,1), two pixels shorter
      // and, because -= -2 adds 2, two pixels wider.
      rect.Offset(-1, 1);
      rect.Height -= 2;
      rect.Width -= -2;
      e.Paint.DrawFocusRectangle(e.Graphics, rect, ProducerSkinManager.Instance.CurrentSkin.DialogElementAppearanceInfos.ButtonAppearanceInfos.ButtonFocusRectangleColor, Color.Empty);
    }
  }
}
