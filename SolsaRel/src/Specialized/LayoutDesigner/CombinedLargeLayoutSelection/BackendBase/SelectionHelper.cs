/*
 * Reads the Selected state flag across an array of layout wrappers and builds a hit-test result
 * for the wrapper at a given array position.
 */
using SolsaRel.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.BackendInfos;
using SolsaRel.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.BackendViewInfos;

namespace SolsaRel.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.BackendBase
{
    internal static class SelectionHelper
    {
        public static int GetSelectedLayoutIndex(BackendLayoutWrapper[] infos)
        {
            foreach (var info in infos)
            {
                var isSelected = info.State.HasFlag(ItemState.Selected);

                if (isSelected)
                {
                    // The wrapper's own Index is returned, not its position in the array, and only
                    // the first flagged wrapper counts.
                    return info.Index;
                }
            }

            // With nothing flagged, a non-empty array falls back to 0 and an empty one gives -1.
            return infos.Length == 0 ? -1 : 0;
        }

        public static HitTestResult MakeHiInfoForIndex(int index, BackendLayoutWrapper[] infos)
        {
	        var newSelectedInfo = new HitTestResult
	        {
		        Layout = infos[index]
	        };

	        return newSelectedInfo;
        }
    }
}
