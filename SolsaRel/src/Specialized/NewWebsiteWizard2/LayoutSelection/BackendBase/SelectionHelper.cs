/*
 * Finds which layout in an array carries the Selected flag, returning either its index or the
 * wrapper, and builds a hit-test result for a given array position. When no item is flagged, both
 * lookups fall back to the first element, or to -1 or null for an empty array.
 */
using SolsaRel.Specialized.NewWebsiteWizard2.LayoutSelection.BackendInfos;
using SolsaRel.Specialized.NewWebsiteWizard2.LayoutSelection.BackendViewInfos;

namespace SolsaRel.Specialized.NewWebsiteWizard2.LayoutSelection.BackendBase
{
    internal static class SelectionHelper
    {
        public static int GetSelectedLayoutIndex(BackendLayoutWrapper[] infos)
        {
            foreach (var info in infos)
            {
                if (info.State.HasFlag(ItemState.Selected))
                {
                    // Returns the wrapper's own Index, not its array position, and stops at the
                    // first flagged item.
                    return info.Index;
                }
            }

            if (infos.Length == 0)
            {
                return -1;
            }

            return 0;
        }

        public static BackendLayoutWrapper GetSelectedLayout(BackendLayoutWrapper[] infos)
        {
            foreach (var info in infos)
            {
                if (info.State.HasFlag(ItemState.Selected))
                {
                    return info;
                }
            }

            if (infos.Length == 0)
            {
                return null;
            }

            return infos[0];
        }

        public static HitTestResult MakeHitInfoForIndex(int index, BackendLayoutWrapper[] infos)
        {
            return new HitTestResult
            {
                Layout = infos[index]
            };
        }
    }
}
