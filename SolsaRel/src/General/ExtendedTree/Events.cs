/*
 * Declares the check-state update modes and the handler type raised after a dynamic child refresh.
 */
namespace SolsaRel.General.ExtendedTree
{
  public enum ExtendedNodesCheckState
  {
    CheckAllChilds,
    UncheckAllChilds,
    UpdateStateFromChilds,
    UpdateParentStates
  }

  public delegate void AfterRefreshExtendedTreeDynamicChildsEventHandler(object sender, AfterRefreshExtendedTreeDynamicChildrenEventArgs e);
}
