/*
 * Enums for tree code: whether a traversal goes on, a move direction, and where a dropped node
 * goes relative to its target.
 */
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Helpers;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;
using DevExpress.XtraTreeList.ViewInfo;

namespace SolsaRel.General.ExtendedTree
{
  public enum ExtendedTreeTraversalContinueType
  {
    /// <summary>
    /// Default value 0, so a new traverse info starts as Continue.
    /// </summary>
    Continue,
    Abort
  }

  public enum MoveDirection
  {
    Up,
    Down
  }

  public enum ExtendedTreeDropOperationType
  {
    /// <summary>
    /// Drop makes the node a child of the target; the other two make it a sibling placed before or
    /// after the target.
    /// </summary>
    MoveIntoAsChild,
    ReorderAsSiblingBefore,
    ReorderAsSiblingAfter
  }
}
