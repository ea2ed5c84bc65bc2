/*
 * Returned by a control traverser to go on with the remaining children or to stop the entire walk
 * at once, whatever the current depth.
 */
namespace NorvoFen.ExtendedControls.Core.Skinning.CustomForm.Traversing
{
    public enum ControlTraversalContinueType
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
        /// When this type is returned from the traverser the children of the current control are
        /// skipped and the walk goes on with its next brother.
        /// </summary>
        GoNextBrother
    };
}
