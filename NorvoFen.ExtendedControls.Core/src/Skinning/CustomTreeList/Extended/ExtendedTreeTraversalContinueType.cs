/*
 * A tree traverser returns one of these values, either to keep visiting the remaining children or
 * to end the whole traversal at every level.
 */
namespace NorvoFen.ExtendedControls.Core.Skinning.CustomTreeList.Extended
{
    public enum ExtendedTreeTraversalContinueType
    {
        /// <summary>
        /// When this type is returned from the traverser continue with the other childs.
        /// </summary>
        Continue,

        /// <summary>
        /// When this type is returned from the traverser nothing more traversal should be done,
        /// no matter on what level it was. 
        /// </summary>
        Abort,

        /// <summary>
        /// When this type is returned from the traverser the childs of the node are skipped,
        /// the traversal goes on with its siblings.
        /// </summary>
        JumpOverChilds,

        // The traversers name the two answers in several words.
        Normal = Continue,
        TraverseChilds = Continue,
        Childs = Continue,
        ChildsAndSiblings = Continue,
        Stop = Abort,
        StopTraversal = Abort,
        StopCompleteTreeTraversal = Abort,
        GoingToStopImmediately = Abort,
        NoMoreRecursion = Abort,
        NoChildren = Abort
    };
}
