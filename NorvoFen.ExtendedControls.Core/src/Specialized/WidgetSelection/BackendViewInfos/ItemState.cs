/*
 * Widget item flags; both selected and hovered gives Selected | Hover, value 3.
 */
#region Using Directives

using System;

#endregion

namespace NorvoFen.ExtendedControls.Core.Specialized.WidgetSelection.BackendViewInfos
{
    [Flags]
    internal enum ItemState
    {
        None = 0,
        Selected = 1,
        Hover = 2,
    }
}
