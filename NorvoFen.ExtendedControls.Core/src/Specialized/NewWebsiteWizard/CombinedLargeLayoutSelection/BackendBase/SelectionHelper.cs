/*
 * Finds the selected layout in an array of layout wrappers and wraps one array entry as a hit-test
 * result.
 */
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendInfos;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendViewInfos;

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelection.BackendBase
{
    internal static class SelectionHelper
    {
        public static int GetSelectedLayoutIndex(BackendLayoutWrapper[] infos)
        {
            foreach (var layout in infos)
            {
                // The first wrapper flagged Selected wins, even if several are, and its Index
                // property is returned rather than its array position.
                if (layout.State.HasFlag(ItemState.Selected))
                {
                    return layout.Index;
                }
            }
            if (infos.Length == 0) {
                return -1;
            }
            // With entries but none selected, the result falls back to 0.
            return 0;
        }

        /// <summary>
        /// index is an array position, so a value outside 0 to Length-1 throws.
        /// </summary>
        public static HitTestResult MakeHitInfoForIndex(int index, BackendLayoutWrapper[] infos)
        {
            return new HitTestResult
            {
                Layout = infos[index]
            };
        }
    }
}
