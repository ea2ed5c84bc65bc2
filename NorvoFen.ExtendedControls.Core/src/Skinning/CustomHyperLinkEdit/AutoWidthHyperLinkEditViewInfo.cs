/*
 * Builds the layout and painters for the auto-width hyperlink editor. Outside design mode it
 * supplies its own skin button painter. It fixes the horizontal image indent at 4 pixels. The
 * vertical indent, mask-box rectangle and button painter lookup are passed through to the base
 * hyperlink view info unchanged.
 */
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using System.Drawing;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit
{
  public class AutoWidthHyperLinkEditViewInfo : HyperLinkEditViewInfo
  {
    internal const int MyTextSideIndent = 0;

    internal const int ImageIndent = 4;

    public override int HorzImageIndent { get { return ImageIndent; } }

    public AutoWidthHyperLinkEditViewInfo(RepositoryItem item)
      : base(item)
    {
    }

    protected override EditorButtonPainter CreateButtonPainter()
    {
      if (DesignModeHelper.IsDesignMode)
      {
        return base.CreateButtonPainter();
      }

      // Outside design mode, a new painter is built on every call, and it is given no skin
      // provider.
      return new AutoWidthHyperLinkEditSkinEditorButtonPainter(null);
    }

    public override int VertImageIndent
    {
      get { return base.VertImageIndent; }
    }

    protected override Rectangle CalcMaskBoxRect(Rectangle content, ref Rectangle rect)
    {
      // Location and Width are assigned their own values, so the content rectangle reaches the
      // base calculation unchanged.
      content.Location = new Point(content.Location.X, content.Location.Y);
      content.Width = content.Width;
      return base.CalcMaskBoxRect(content, ref rect);
    }

    public override ObjectPainter GetButtonPainter(EditorButtonObjectInfoArgs e)
    {
      return base.GetButtonPainter(e);
    }
  }
}
