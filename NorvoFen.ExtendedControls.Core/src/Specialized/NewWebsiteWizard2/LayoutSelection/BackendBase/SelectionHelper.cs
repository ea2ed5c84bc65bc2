/*
 * Static lookups over the wrapper array that the grid control builds. They find the selected
 * wrapper or its index and build a hit result for a given position. When nothing is flagged
 * Selected, both lookups fall back to the first wrapper (index 0), and to null or -1 only for an
 * empty array. This gives keyboard navigation a starting point before any selection exists.
 */
using System;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.LayoutSelection.BackendInfos;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.LayoutSelection.BackendViewInfos;

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard2.LayoutSelection.BackendBase
{
    internal static class SelectionHelper
    {
        public static int GetSelectedLayoutIndex(BackendLayoutWrapper[] infos)
        {
            foreach (var item in infos)
            {
                if (item.State.HasFlag(ItemState.Selected))
                {
                    // Returns the wrapper's Index, which matches its array position because
                    // AddLayouts assigns it that way.
                    return item.Index;
                }
            }
            if (infos.Length == 0)
            {
                return -1;
            }
            else
            {
                return 0;
            }
        }

        public static BackendLayoutWrapper GetSelectedLayout(BackendLayoutWrapper[] infos)
        {
            foreach (var item in infos)
            {
                if (item.State.HasFlag(ItemState.Selected))
                {
                    return item;
                }
            }

            if (infos.Length == 0)
            {
                return null;
            }
            else
            {
                return infos[0];
            }
        }

        /// <summary>
        /// Index must lie within the array, because it is used directly as an array subscript.
        /// </summary>
        public static HitTestResult MakeHitInfoForIndex(int index, BackendLayoutWrapper[] infos)
        {
            return new HitTestResult
            {
                Layout = infos[index],
            };
        }
    }
}
