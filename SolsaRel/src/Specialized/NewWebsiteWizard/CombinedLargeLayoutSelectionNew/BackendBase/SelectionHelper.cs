/*
 * Finds the selected layout's index, falling back to 0 or to -1 when empty, and wraps the layout
 * at a given array position in a hit-test result.
 */
using SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew.BackendInfos;
using SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew.BackendViewInfos;

namespace SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew.BackendBase
{

    static class SelectionHelper
    {
        public static int GetSelectedLayoutIndex(BackendLayoutWrapper[] infos)
        {
            foreach (BackendLayoutWrapper info in infos)
            {
                // HasFlag also matches states combining Selected with other flags, and the first
                // match wins.
                if (info.State.HasFlag(ItemState.Selected))
                    return info.Index;
            }

            if (infos.Length == 0)
                return -1;

            // Nothing selected but layouts exist, so the first counts as selected.
            return 0;
        }

        public static HitTestResult MakeHitInfoForIndex(int index, BackendLayoutWrapper[] infos)
        {
            HitTestResult result = new HitTestResult();
            // The index is an array position, so -1 from an empty array throws.
            result.Layout = infos[index];

            return result;
        }
    }
}
