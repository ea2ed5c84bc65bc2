/*
 * Chooses the painter for MyDropDownButton. A hidden arrow uses the skin editor painter. In skin
 * style with the default border, a shown arrow uses the skin drop-down painter directly, and any
 * other arrow style wraps that painter in the focus-drawing decorator. Every remaining case wraps
 * the stock painter for the button style in the same decorator.
 */
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomDropDownButton.Normal
{
  public class MyDropDownButtonViewInfo : DropDownButtonViewInfo
  {
    public MyDropDownButtonViewInfo(DropDownButton owner)
      : base(owner)
    {
    }

    protected override EditorButtonPainter GetButtonPainter()
    {
      if (OwnerControl.DropDownArrowStyle == DropDownArrowStyle.Hide)
      {
        // Casts OwnerControl to MyDropDownButton, so this branch and the skin branches need that
        // type. MyDropDownButton creates this view info outside design mode.
        return new MyDropDownButtonSkinEditorPainter(OwnerControl.LookAndFeel, (MyDropDownButton)OwnerControl);
      }

      if (OwnerControl.LookAndFeel.ActiveStyle == ActiveLookAndFeelStyle.Skin)
      {
        if (OwnerControl.ButtonStyle == BorderStyles.Default)
        {
          if (OwnerControl.DropDownArrowStyle == DropDownArrowStyle.Show)
          {
            return new MySkinDropDownButtonPainter(OwnerControl.LookAndFeel, (MyDropDownButton)OwnerControl);
          }

          return new MyDropDownButtonPainter(
            new MySkinDropDownButtonPainter(OwnerControl.LookAndFeel, (MyDropDownButton)OwnerControl), OwnerControl);
        }
      }

      return new MyDropDownButtonPainter(EditorButtonHelper.GetPainter(OwnerControl.ButtonStyle, OwnerControl.LookAndFeel), OwnerControl);
    }
  }
}
