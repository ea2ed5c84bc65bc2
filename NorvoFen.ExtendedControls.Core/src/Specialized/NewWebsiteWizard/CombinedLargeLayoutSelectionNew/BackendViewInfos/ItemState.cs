/*
 * Item state as bit flags; an item that is both selected and hovered has value 3.
 */
#region Using Directives

using System;

#endregion

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew.BackendViewInfos
{
    [Flags]
    internal enum ItemState
    {
        None = 0,
        Selected = 1,
        Hover = 2,
    }
}
