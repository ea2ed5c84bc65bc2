/*
 * Lays out ribbon large buttons around a 24-pixel square glyph. The height calculation sizes the
 * button from a 24x24 glyph plus the caption text height and indent, then lets the skin painter
 * add its borders. The view info step lets the base place the glyph and then swaps its bounds for
 * a 24x24 square on the same centre.
 */
using System.Drawing;
using System.Windows.Forms;

using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;

using SolsaRel.General.ExtendedWindows;
using SolsaRel.Skinning;
using SolsaRel.Skinning.CustomRibbonForm;

namespace SolsaRel.Skinning.CustomRibbonForm
{
  public class MyRibbonItemViewInfoCalculator :
    DevExpress.XtraBars.Ribbon.ViewInfo.RibbonItemViewInfoCalculator
  {
    const int NewSize = 24;
    public MyRibbonItemViewInfoCalculator(DevExpress.XtraBars.Ribbon.ViewInfo.BaseRibbonViewInfo viewInfo) : base(viewInfo)
    {
    }

    protected override int CalcLargeButtonHeightCore(System.Drawing.Graphics graphics, bool singleLine)
    {
      graphics = CheckGraphics(graphics);
      // The height starts from the fixed glyph square, not the item's own image size, so every
      // large button in a row gets the same height.
      System.Drawing.Size size = new System.Drawing.Size(NewSize, NewSize);
      int textHeight = GetLargeButtonTextHeight(singleLine);
      size.Height += textHeight + CaptionVGlyphIndent;
      return DevExpress.Utils.Drawing.ObjectPainter.CalcBoundsByClientRectangle(graphics,
        DevExpress.Skins.SkinElementPainter.Default, GetLargeButtonElementInfo(null),
        new Rectangle(Point.Empty, size)).Height;
    }


    // Change glyph size.
    public override void CalcLargeButtonViewInfo(Graphics graphics, DevExpress.XtraBars.Ribbon.ViewInfo.RibbonItemViewInfo item)
    {
      base.CalcLargeButtonViewInfo(graphics, item);
      // The glyph is moved by half the size difference so its centre stays put. For example, base
      // bounds X=10 and Width=32 give X = 10 - (24 - 32) / 2 = 14 and width 24.
      item.GlyphBounds = new Rectangle(item.GlyphBounds.X - (NewSize - item.GlyphBounds.Width) / 2,
        item.GlyphBounds.Y - (NewSize - item.GlyphBounds.Height) / 2, NewSize, NewSize);
    }

  }
}
