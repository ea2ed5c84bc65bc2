/*
 * State of an ongoing drag from one control's view, set by whether DragOver events occurred and
 * whether they stayed over that control or reached other targets. The default value, zero, is
 * Untouched.
 */
namespace NorvoFen.ExtendedControls.Core.Specialized.TabArticle.TopSelection.BackendBase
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
