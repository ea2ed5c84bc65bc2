/*
 * The delegate form of a tree traversal callback, which takes one node's info.
 */
namespace SolsaRel.General.ExtendedTree
{
  public delegate void ExtendedTreeTraverser(ExtendedTreeTraverseInfo traverseInfo);
}
