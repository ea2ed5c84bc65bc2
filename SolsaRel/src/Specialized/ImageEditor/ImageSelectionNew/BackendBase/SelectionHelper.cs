/*
 * Finds the selected header item's index and builds a hit result for a given index, used by
 * keyboard selection.
 */
using SolsaRel.Specialized.ImageEditor.ImageSelectionNew.BackendInfos;
using SolsaRel.Specialized.ImageEditor.ImageSelectionNew.BackendViewInfos;

namespace SolsaRel.Specialized.ImageEditor.ImageSelectionNew.BackendBase
{
    internal static class SelectionHelper
    {
        /// <summary>
        /// Returns the Index of the first wrapper flagged Selected; with none selected it returns
        /// 0, or -1 for an empty array. Callers use this Index as an array position.
        /// </summary>
        public static int GetSelectedLayoutIndex(BackendHeaderItemWrapper[] infos)
        {
            foreach (BackendHeaderItemWrapper info in infos)
            {
                if (info.State.HasFlag(ItemState.Selected))
                {
                    return info.Index;
                }
            }

            if( infos.Length == 0 )
            {
                return (-1);
            }

            return 0;
        }

        /// <summary>
        /// No bounds check here; callers clamp the index first.
        /// </summary>
        public static HitTestResult MakeHiInfoForIndex(int index, BackendHeaderItemWrapper[] infos)
        {
            return new HitTestResult
            {
                Layout = infos[index]
            };
        }
    }
}
