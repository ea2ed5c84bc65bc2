/*
 * Check operations: check or uncheck all children, or derive states from the children or for the
 * parents.
 */
namespace NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Extended
{
    public enum ExtendedNodesCheckState
    {
        CheckAllChilds,
        UncheckAllChilds,
        UpdateStateFromChilds,
        UpdateParentStates
    }
}
