/*
 * Delegate type for a callback that takes one ControlTraverseInfo and returns nothing.
 */
using System.Windows.Forms;

namespace SolsaRel.Skinning.CustomForm.Traversing
{
	public delegate void ControlTraverser (ControlTraverseInfo traverseInfo);
}
