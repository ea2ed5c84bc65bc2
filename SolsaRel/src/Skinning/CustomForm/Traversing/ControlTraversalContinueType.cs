/*
 * Two-valued enum, Continue or Abort, telling a control traversal whether to go on.
 */
namespace SolsaRel.Skinning.CustomForm.Traversing
{
	public enum ControlTraversalContinueType
	{
		Continue,
		Abort,
	}
}
