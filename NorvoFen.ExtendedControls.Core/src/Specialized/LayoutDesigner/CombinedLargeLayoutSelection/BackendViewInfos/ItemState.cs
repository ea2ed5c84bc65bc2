/*
 * Bit flags for layout items; None is zero, and a selected, hovered item holds value 3.
 */
#region Using Directives

using System;

#endregion

namespace NorvoFen.ExtendedControls.Core.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.BackendViewInfos
{
    [Flags]
    internal enum ItemState
    {
        None = 0,
        Selected = 1,
        Hover = 2,
    }
}
