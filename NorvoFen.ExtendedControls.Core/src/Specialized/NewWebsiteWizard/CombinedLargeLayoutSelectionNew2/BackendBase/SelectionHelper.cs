/*
 * Finds the selected item in an array of layout wrappers and wraps an item as a hit result, for
 * keyboard navigation.
 */
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew2.BackendInfos;
using NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew2.BackendViewInfos;

namespace NorvoFen.ExtendedControls.Core.Specialized.NewWebsiteWizard.CombinedLargeLayoutSelectionNew2.BackendBase
{
	internal static class SelectionHelper
	{
		/// <summary>
		/// Returns the Index property of the first item with the Selected flag; callers use it
		/// directly as an array position.
		/// </summary>
		public static int GetSelectedLayoutIndex(BackendLayoutWrapper[] infos)
		{
			foreach (var info in infos)
			{
				if (info.State.HasFlag(ItemState.Selected))
				{
					return info.Index;
				}
			}

			// With nothing selected, navigation starts from the first item; -1 only for an empty
			// array.
			return infos.Length > 0 ? 0 : -1;
		}

		public static HitTestResult MakeHitInfoForIndex(int index, BackendLayoutWrapper[] infos)
		{
			// The index must be in range, or the array access throws IndexOutOfRangeException.
			return new HitTestResult { Layout = infos[index] };
		}
	}
}
