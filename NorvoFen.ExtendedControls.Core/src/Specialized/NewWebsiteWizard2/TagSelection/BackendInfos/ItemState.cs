/*
 * Bit flags for tag items; Selected | Expanded, value 5, marks an expanded selected tag.
 */
using System;

using DevExpress.XtraEditors.ViewInfo;

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.TagSelection.BackendInfos
{
    [Flags]
    internal enum ItemState
    {
        None = 0,
        Selected = 1,
        Hover = 2,
        Expanded = 4,
        InfoIconHover = 8
    }
}
