/*
 * Finds the selected header item and wraps an item, picked by array position, as a hit-test
 * result.
 */
using System;

using SolsaRel.Specialized.HeaderArticle.TopSelection.BackendInfos;

namespace SolsaRel.Specialized.HeaderArticle.TopSelection.BackendBase
{
	using SolsaRel.Specialized.HeaderArticle.TopSelection.BackendViewInfos;

	internal static class SelectionHelper
	{
		public static Int32 GetSelectedLayoutIndex(BackendHeaderItemWrapper[] infos)
		{
			foreach (BackendHeaderItemWrapper info in infos)
			{
				// The first item with the Selected flag wins, and its own Index is returned rather
				// than its array position.
				if (info.State.HasFlag(ItemState.Selected))
				{
					return info.Index;
				}
			}

			// When no item is selected, the result is -1 for an empty array and 0 otherwise.
			if (infos.Length == 0)
			{
				return -1;
			}
			else
			{
				return 0;
			}
		}

		public static HitTestResult MakeHiInfoForIndex(int index, BackendHeaderItemWrapper[] infos)
		{
			HitTestResult retval = new HitTestResult() { Layout = infos[index] };

			return retval;
		}
	}
}
