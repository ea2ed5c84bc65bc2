/*
 * The interface form of a tree traversal callback, which takes one node's info.
 */
namespace SolsaRel.General.ExtendedTree
{
  public interface IExtendedTreeTraverser
  {
    void TraverseNode(ExtendedTreeTraverseInfo info);
  }
}
