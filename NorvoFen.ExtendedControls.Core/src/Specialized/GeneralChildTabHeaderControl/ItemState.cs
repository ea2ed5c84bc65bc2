/*
 * Bit flags, so a selected, hovered item holds Selected | Hover, value 3.
 */
using System;

namespace NorvoFen.ExtendedControls.Core.Specialized.GeneralChildTabHeaderControl
{
    [Flags]
    internal enum ItemState
    {
        None = 0,
        Selected = 1,
        Hover = 2,
    }
}
