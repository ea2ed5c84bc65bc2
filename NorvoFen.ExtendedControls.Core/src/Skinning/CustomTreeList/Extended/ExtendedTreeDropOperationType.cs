/*
 * Drop outcome: the item becomes the target's child, or its sibling before or after it.
 */
namespace NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Extended
{
    public enum ExtendedTreeDropOperationType
    {
        MoveIntoAsChild,
        ReorderAsSiblingBefore,
        ReorderAsSiblingAfter,

        // The trees name the three operations in several words.
        Within = MoveIntoAsChild,
        IntoBefore = MoveIntoAsChild,
        Into = MoveIntoAsChild,
        AsChild = MoveIntoAsChild,
        AsAdoptedChild = MoveIntoAsChild,
        ModifyContent = MoveIntoAsChild,
        ChangeHierarchy = MoveIntoAsChild,
        Before = ReorderAsSiblingBefore,
        Above = ReorderAsSiblingBefore,
        InsertBefore = ReorderAsSiblingBefore,
        Insert = ReorderAsSiblingBefore,
        AsSibbling = ReorderAsSiblingBefore,
        After = ReorderAsSiblingAfter,
        InsertAfter = ReorderAsSiblingAfter,
        ModifyHierarchy = ReorderAsSiblingAfter,
        AsLastSibbling = ReorderAsSiblingAfter
    }
}
