/*
 * Helpers for finding the selected item in an array of wrapped header items and for turning an
 * array position into a hit-test result. They read only the array they are given and keep no
 * state.
 */
using System;
using NorvoFen.ExtendedControls.Core.Specialized.ImageEditor.ImageSelectionNew.BackendInfos;
using NorvoFen.ExtendedControls.Core.Specialized.ImageEditor.ImageSelectionNew.BackendViewInfos;

namespace NorvoFen.ExtendedControls.Core.Specialized.ImageEditor.ImageSelectionNew.BackendBase
{
    internal static class SelectionHelper
    {
        /// <summary>
        /// Returns the Index property of the first item whose State has the Selected flag, not its
        /// array position. With no selected item it returns -1 for an empty array and 0 otherwise.
        /// For example, three unselected items give 0.
        /// </summary>
        public static int GetSelectedLayoutIndex(BackendHeaderItemWrapper[] infos)
        {
            foreach (var info in infos)
            {
                if (info.State.HasFlag(ItemState.Selected))
                {
                    return info.Index;
                }
            }

            if (infos.Length == 0)
            {
                return -1;
            }

            return 0;
        }
        /// <summary>
        /// Index is used directly as an array position, so it must lie in 0..Length-1.
        /// </summary>
        public static HitTestResult MakeHiInfoForIndex(int index, BackendHeaderItemWrapper[] infos)
        {
            return new HitTestResult()
            {
                Layout = infos[index],
            };
        }
    }
}
