/*
 * Power-of-two item flags, so Selected and Hover can be set together, giving 3.
 */
#region Using Directives

using System;

#endregion

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendViewInfos
{
    [Flags]
    internal enum ItemState
    {
        None = 0,
        Selected = 1,
        Hover = 2,
    }
}
