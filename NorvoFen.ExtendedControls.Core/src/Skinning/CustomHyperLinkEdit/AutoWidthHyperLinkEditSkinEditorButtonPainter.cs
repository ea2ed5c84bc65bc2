/*
 * Skin button painter for the auto-width hyperlink editor whose fore colour is whatever
 * SkinEditorButtonPainter computes, so it draws exactly like its base.
 */
using System.Drawing;
using DevExpress.Skins;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Drawing;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomHyperLinkEdit
{
  public class AutoWidthHyperLinkEditSkinEditorButtonPainter : SkinEditorButtonPainter
  {
    public AutoWidthHyperLinkEditSkinEditorButtonPainter(ISkinProvider provider) : base(provider)
    {
    }

    protected override Color GetForeColor(EditorButtonObjectInfoArgs e)
    {
    return base.GetForeColor(e);
    }
  }
}
