/*
 * Bit flags; a selected item under the pointer holds value 3.
 */
using System;

namespace NorvoFen.ExtendedControls.Core.Specialized.TabArticle.TopSelection.BackendViewInfos
{
    [Flags]
    internal enum ItemState
    {
        None = 0,
        Selected = 1,
        Hover = 2,
    }
}
