/*
 * Helpers for keyboard navigation: finding the selected item and building a hit result for a given
 * position.
 */
using System;
using SolsaRel.Specialized.TabArticle.TopSelection.BackendInfos;
using SolsaRel.Specialized.TabArticle.TopSelection.BackendViewInfos;

namespace SolsaRel.Specialized.TabArticle.TopSelection.BackendBase
{
    internal static class SelectionHelper
    {
        /// <summary>
        /// Returns the Index of the first wrapper flagged Selected; with none selected it returns
        /// 0, and -1 for an empty array.
        /// </summary>
        public static int GetSelectedLayoutIndex(BackendTabItemWrapper[] infos)
        {
            foreach (var item in infos)
            {
                if (item.State.HasFlag(ItemState.Selected))
                {
                    return item.Index;
                }
            }
            if (infos.Length == 0)
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// index must lie inside infos; only Layout is set on the result.
        /// </summary>
        public static HitTestResult MakeHiInfoForIndex(int index, BackendTabItemWrapper[] infos)
        {
            return new HitTestResult()
            {
                Layout = infos[index],
            };
        }
    }
}
