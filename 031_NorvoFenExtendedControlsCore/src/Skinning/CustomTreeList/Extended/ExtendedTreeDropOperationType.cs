/*
 * Drop outcome: the item becomes the target's child, or its sibling before or after it.
 */
namespace NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Extended
{
    public enum ExtendedTreeDropOperationType
    {
        MoveIntoAsChild,
        ReorderAsSiblingBefore,
        ReorderAsSiblingAfter
    }
}
