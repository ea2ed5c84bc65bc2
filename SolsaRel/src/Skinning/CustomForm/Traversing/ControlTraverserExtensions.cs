/*
 * Walks a control tree depth-first, calling the traverser on each control before its children and
 * passing the same tag down. The traverser chooses through the info whether to descend.
 */
using System.Windows.Forms;

namespace SolsaRel.Skinning.CustomForm.Traversing
{
    public  static class ControlTraverserExtensions
    {
        public static void Traverse(this Control control, ControlTraverser traverser, object tag = null)
        {
            ControlTraverseInfo info = new ControlTraverseInfo(control, tag);
            traverser(info);
            // Any other value skips only this control's children; its siblings are still visited.
            if (info.TreeTraversalContinueType == TreeTraversalContinueType.Descend)
            {
                foreach (object ctlo in control.Controls)
                {
                    Control ctl = (Control)ctlo;
                    Traverse(ctl, traverser, tag);
                }
            }
        }
    }
}
