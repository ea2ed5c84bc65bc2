/*
 * Callback signature that receives a ControlTraverseInfo during a control traversal.
 */
#region Using Directives

using System.Windows.Forms;

#endregion

namespace NorvoFen.ExtendedControls.Core.Skinning.CustomForm.Traversing
{
    public delegate void ControlTraverser(ControlTraverseInfo traverseInfo);
}
