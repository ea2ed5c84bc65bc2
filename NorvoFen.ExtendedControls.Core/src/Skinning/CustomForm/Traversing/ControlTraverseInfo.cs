/*
 * Holds the per-control state passed to a ControlTraverser callback: the visited control, an
 * optional caller tag, and a continue type. The continue type starts as Continue, and the callback
 * may change it to steer the walk.
 */
using System.Windows.Forms;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomForm.Traversing
{
  public class ControlTraverseInfo
  {
    public ControlTraverseInfo(Control control)
    {
      TreeTraversalContinueType = ControlTraversalContinueType.Continue;
      Control = control;
    }

    public ControlTraverseInfo(Control control, object tag)
    {
      TreeTraversalContinueType = ControlTraversalContinueType.Continue;
      Control = control;
      Tag = tag;
    }

    public Control Control { get; private set; }

    public ControlTraversalContinueType TreeTraversalContinueType { get; set; }

    public object Tag { get; private set; }
  }
}
