/*
 * Bit flags for a gradient stop mark; a pressed, hovered mark holds Pressed | Hover, value 3.
 */
#region Using Directives

using System;

#endregion

namespace NorvoFen.ExtendedControls.Core.Specialized.Gradient.GradientSelection.BackendViewInfos
{
    [Flags]
    internal enum StopMarkState
    {
        None = 0,
        Pressed = 1,
        Hover = 2,
    }
}
