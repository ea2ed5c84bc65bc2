/*
 * Power-of-two flags that combine freely; for example, Hover | HoverPreviewButton gives 6.
 */
#region Using Directives

using System;

#endregion

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.LayoutSelection.BackendViewInfos
{
    [Flags]
    internal enum ItemState
    {
        None = 0,
        Selected = 1,
        Hover = 2,
        HoverPreviewButton = 4,
        PressedPreviewButton = 8,
    }
}
