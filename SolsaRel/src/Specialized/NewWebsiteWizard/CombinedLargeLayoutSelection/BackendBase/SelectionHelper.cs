/*
 * Finds the selected layout's index and wraps the layout at a given array position as a hit-test
 * result, which lets a selection be expressed as a hit.
 */
using SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendInfos;
using SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendViewInfos;

namespace SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendBase
{
    internal static class SelectionHelper
    {
        public static int GetSelectedLayoutIndex(BackendLayoutWrapper[] infos)
        {
            // Not a _perfect_ solution to find the selected layout.
            // Layouts selection shouldn't be performed within the variants.

            foreach (var info in infos)
            {
                // HasFlag tests only the Selected bit, so other state flags may be set too; the
                // first match wins and its own Index is returned.
                if (info.State.HasFlag(ItemState.Selected))
                    return info.Index;
            }

            // Reached only when nothing is selected; -1 signals an empty array.
            if (infos.Length == 0)
                return -1;

            return 0;
        }

        public static HitTestResult MakeHitInfoForIndex(int index, BackendLayoutWrapper[] infos)
        {
            // The index must be in range, so passing -1 throws.
            var info = infos[index];

            var hitInfo = new HitTestResult
            {
                Layout = info,
            };
            return hitInfo;
        }
    }
}
