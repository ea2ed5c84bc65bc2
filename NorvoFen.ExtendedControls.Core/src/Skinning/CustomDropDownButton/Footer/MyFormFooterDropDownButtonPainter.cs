/*
 * Paints a footer drop-down button by wrapping another button painter passed to the base
 * constructor. The text color comes from the footer check-button painter, fed with the owning
 * button's current view-info state, and no focus rectangle is drawn.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using NorvoFen.ExtendedControls.Core.Skinning.CustomButton.FooterCheck;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomDropDownButton.Footer
{
  public class MyFormFooterDropDownButtonPainter : DropDownButtonPainter
  {
    private readonly DropDownButton _owner;

    public MyFormFooterDropDownButtonPainter(EditorButtonPainter getPainter, DropDownButton owner)
      : base(getPainter)
    {
      _owner = owner;
    }

    protected override System.Drawing.Color GetForeColor(EditorButtonObjectInfoArgs e)
    {
      // Reads the state from the owner's view info rather than from e.State, so _owner must be
      // non-null whenever the button is painted.
      return MyFormFooterCheckButtonSkinEditorButtonPainter.DoGetForeColor(_owner.GetViewInfo().State);
    }

    /// <summary>
    /// Left empty so that this button never shows a focus rectangle.
    /// </summary>
    protected override void DrawFocusRect(EditorButtonObjectInfoArgs e, Rectangle rect)
    {
    }
  }
}
