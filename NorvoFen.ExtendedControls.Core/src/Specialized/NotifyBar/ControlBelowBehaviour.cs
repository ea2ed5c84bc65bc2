/*
 * Whether a control below the notify bar is moved or resized.
 */
#region Using Directives


#endregion

namespace NorvoFen.ExtendedControls.Core.Specialized.NotifyBar
{
    public enum ControlBelowBehaviour
    {
        Move,
        Resize,
        /// <summary>The bar docks inside the parent, whose docked controls make room for it.</summary>
        Inside,
        /// <summary>The bar docks before ZIndexBeforeControl; the docked controls below make room for it.</summary>
        ZIndex
    }
}
