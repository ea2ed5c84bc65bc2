/*
 * Delegate type for a callback that takes one ExtendedTreeTraverseInfo and returns nothing.
 */
namespace SolsaRel.Skinning.CustomTreeList.Extended
{
	public delegate void ExtendedTreeTraverser (ExtendedTreeTraverseInfo traverseInfo);
}
