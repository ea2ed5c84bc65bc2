/*
 * Carries one control visited during a control-tree traversal, an optional caller tag, and a
 * settable flag that tells the traversal how to go on.
 */
using System.Windows.Forms;

namespace SolsaRel.Skinning.CustomForm.Traversing
{
    public class ControlTraverseInfo
    {        
        public ControlTraverseInfo(Control control)
        {
            // Every new instance starts with Continue; only this flag can change later, while
            // Control and Tag are fixed at construction.
            TreeTraversalContinueType = ControlTraversalContinueType.Continue;
            this.Control = control;
        }

        public ControlTraverseInfo(Control control, object tag)
        {
            TreeTraversalContinueType = ControlTraversalContinueType.Continue;
            this.Control = control;
            this.Tag = tag;
        }

        public Control Control { get; private set; }        
        public ControlTraversalContinueType TreeTraversalContinueType { get; set; }
        public object Tag { get; private set; }
    }
}
