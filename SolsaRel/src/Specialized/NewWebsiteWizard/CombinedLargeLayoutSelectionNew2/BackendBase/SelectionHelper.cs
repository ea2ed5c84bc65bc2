/*
 * Finds the selected layout, falling back to 0 or -1 when none is selected, and wraps the layout
 * at an index in a HitTestResult.
 */
using SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew2.BackendInfos;
using SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew2.BackendViewInfos;

namespace SolsaRel.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew2.BackendBase
{
    static class SelectionHelper
    {
        public static int GetSelectedLayoutIndex(BackendLayoutWrapper[] infos)
        {
            // Returns the first selected wrapper's own Index, not its array position.
            foreach (var info in infos)
            {
                if (info.State.HasFlag(ItemState.Selected))
                    return info.Index;
            }

            // If nothing is selected, an empty array gives -1 and any other array gives 0.
            if (infos.Length == 0)
                return -1;

            return 0;
        }

        public static HitTestResult MakeHitInfoForIndex(int index, BackendLayoutWrapper[] infos)
        {
            // index must lie within infos, or the array access throws IndexOutOfRangeException.
            var hitInfo = new HitTestResult
            {
                Layout = infos[index]
            };

            return hitInfo;
        }
    }
}
