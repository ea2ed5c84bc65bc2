/*
 * Flags for an item's selection and hover; combined they give 3, and neither gives None.
 */
#region Using Directives

using System;

#endregion

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew2.BackendViewInfos
{
    [Flags]
    internal enum ItemState
    {
        None = 0,
        Selected = 1,
        Hover = 2,
    }
}
