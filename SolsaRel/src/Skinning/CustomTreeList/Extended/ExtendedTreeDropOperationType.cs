/*
 * Three drop outcomes: nest as a child, or reorder before or after a sibling.
 */
namespace SolsaRel.Skinning.CustomTreeList.Extended
{
	public enum ExtendedTreeDropOperationType
	{
		MoveIntoAsChild,
		ReorderAsSiblingBefore,
		ReorderAsSiblingAfter,
	}
}
