using System.Windows.Forms;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomForm.Traversing
{
  public static class ControlTraverserExtensions
  {
    public static void Traverse(this Control control, ControlTraverser traverser, object tag = null)
    {
      ControlTraverseInfo info = new ControlTraverseInfo(control, tag);
      traverser(info);
      if (info.TreeTraversalContinueType == ControlTraversalContinueType.Continue)
      {
        foreach (Control item in control.Controls)
        {
          item.Traverse(traverser, tag);
        }
      }
    }
  }
}
