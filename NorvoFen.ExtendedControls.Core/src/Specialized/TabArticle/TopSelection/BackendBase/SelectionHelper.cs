/*
 * Helpers for keyboard navigation: finding the selected tab's index and building a hit-test result
 * for a given array index.
 */
using NorvoFen.ExtendedControls.Core.Specialized.TabArticle.TopSelection.BackendInfos;
using NorvoFen.ExtendedControls.Core.Specialized.TabArticle.TopSelection.BackendViewInfos;

namespace NorvoFen.ExtendedControls.Core.Specialized.TabArticle.TopSelection.BackendBase
{
    internal static class SelectionHelper
    {
        public static int GetSelectedLayoutIndex(BackendTabItemWrapper[] infos)
        {
            foreach (var layout in infos)
            {
                if (layout.State.HasFlag(ItemState.Selected))
                {
                    return layout.Index;
                }
            }

            // When no item is Selected, an empty array gives -1 and any other array gives 0, so an
            // unselected strip behaves as if the first item were selected.
            return infos.Length == 0 ? -1 : 0;
        }

        /// <summary>
        /// Indexes the array directly, so index must lie within 0..Length-1; the keyboard methods
        /// clamp it first.
        /// </summary>
        public static HitTestResult MakeHiInfoForIndex(int index, BackendTabItemWrapper[] infos)
        {
            return new HitTestResult()
            {
                Layout = infos[index]
            };
        }
    }
}
