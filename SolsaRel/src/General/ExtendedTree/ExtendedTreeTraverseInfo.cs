/*
 * Carries one node to a tree traversal callback, with an optional tag. The callback can set the
 * continue/abort flag to tell the caller whether to go on.
 */
using DevExpress.XtraTreeList.Nodes;

namespace SolsaRel.General.ExtendedTree
{
  public class ExtendedTreeTraverseInfo
  {
    #region vars

    private readonly TreeListNode _node;
    /// <summary>
    /// Starts as Continue, the enum's first value, until a callback sets Abort.
    /// </summary>
    private ExtendedTreeTraversalContinueType _treeTraversalContinueType;
    /// <summary>
    /// Null when the single-argument constructor is used.
    /// </summary>
    private readonly object _tag;

    #endregion

    #region props

    public ExtendedTreeTraverseInfo(TreeListNode node)
    {
      _node = node;
    }

    public ExtendedTreeTraverseInfo(TreeListNode node, object tag)
    {
      _node = node;
      _tag = tag;
    }

    public TreeListNode Node
    {
      get { return _node; }
    }

    public ExtendedTreeTraversalContinueType TreeTraversalContinueType
    {
      get { return _treeTraversalContinueType; }
      set { _treeTraversalContinueType = value; }
    }

    public object Tag
    {
      get { return _tag; }
    }
    #endregion

  }
}
