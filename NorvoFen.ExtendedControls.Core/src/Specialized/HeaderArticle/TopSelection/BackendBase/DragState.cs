/*
 * Drag progress as seen by one control: no drag events yet, only over itself, over another allowed
 * target, or having left itself for an external one. Untouched is member zero, so a field that was
 * never set starts there.
 */
namespace NorvoFen.ExtendedControls.Core.Specialized.HeaderArticle.TopSelection.BackendBase
{
    public enum DragState
    {
        /// <summary>
        /// There is no DragOver-Event since the beginning (most likely).
        /// </summary>
        Untouched,

        /// <summary>
        /// There were DragEvents, but never something different than DragOverMyself (on this specific control).
        /// </summary>
        OverMyself,

        /// <summary>
        /// Every state other than Untouched without a transition to another state.
        /// </summary>
        OverAllowedDropOther,

        /// <summary>
        /// One transition to being over Myself and some (other) external was active after this transition.
        /// </summary>
        AwayFromMyself
    }
}
