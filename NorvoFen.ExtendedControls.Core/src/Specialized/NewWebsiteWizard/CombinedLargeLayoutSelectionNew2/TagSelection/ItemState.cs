/*
 * Tag item flags; Selected | Hover gives 3, and a cleared state is None, 0.
 */
using System;

using DevExpress.XtraEditors.ViewInfo;

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew2.TagSelection
{
    [Flags]
    internal enum ItemState
    {
        None = 0,
        Selected = 1,
        Hover = 2,
    }
}
