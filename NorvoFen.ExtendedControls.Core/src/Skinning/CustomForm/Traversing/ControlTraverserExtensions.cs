/*
 * Walks a control and its descendants depth-first, visiting each parent before its children in
 * Controls order. It calls the traverser on each control with a fresh info object carrying the
 * same tag.
 */
using System.Windows.Forms;

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomForm.Traversing
{
  public static class ControlTraverserExtensions
  {
    public static void Traverse(this Control control, ControlTraverser traverser, object tag = null)
    {
      TraverseCore(control, traverser, tag);
    }

    /// <summary>
    /// Returns false as soon as any visited control sets Abort, which unwinds every level at once.
    /// Continue descends into the children, and any other value skips only this control's children.
    /// </summary>
    private static bool TraverseCore(Control control, ControlTraverser traverser, object tag)
    {
      ControlTraverseInfo info = new ControlTraverseInfo(control, tag);
      traverser(info);
      if (info.TreeTraversalContinueType == ControlTraversalContinueType.Abort)
      {
        return false;
      }
      if (info.TreeTraversalContinueType == ControlTraversalContinueType.Continue)
      {
        foreach (Control item in control.Controls)
        {
          if (!TraverseCore(item, traverser, tag))
          {
            return false;
          }
        }
      }
      return true;
    }
  }
}
