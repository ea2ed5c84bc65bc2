/*
 * Classifies a drag relative to the control that tracks it, separating drags that have stayed over
 * that control from drags that involve other drop targets. A field not yet assigned reads as
 * Untouched, the zero member.
 */
namespace NorvoFen.ExtendedControls.Core.Specialized.ImageEditor.ImageSelectionNew.BackendBase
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
