/*
 * Four modes for updating check state across child and parent tree nodes.
 */
namespace SolsaRel.Skinning.CustomTreeList.Extended
{
	public enum ExtendedNodesCheckState
	{
		CheckAllChilds,
		UncheckAllChilds,
		UpdateStateFromChilds,
		UpdateParentStates,
	}
}
