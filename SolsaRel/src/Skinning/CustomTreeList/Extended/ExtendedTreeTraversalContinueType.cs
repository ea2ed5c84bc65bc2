/*
 * Two-valued signal, Continue or Abort, for an extended tree traversal step.
 */
namespace SolsaRel.Skinning.CustomTreeList.Extended
{
	public enum ExtendedTreeTraversalContinueType
	{
		Continue,
		Abort,
	}
}
