/*
 * Finds the index of the selected backend widget and wraps a widget or an indexed widget in a
 * HitTestResult.
 */
using System.Linq;
using NorvoFen.ExtendedControls.Core.Specialized.WidgetSelection.BackendInfos;
using NorvoFen.ExtendedControls.Core.Specialized.WidgetSelection.BackendViewInfos;

namespace NorvoFen.ExtendedControls.Core.Specialized.WidgetSelection.BackendBase;

internal static class SelectionHelper
{
	/// <summary>
	/// Returns Index of the first wrapper whose State has Selected; if none is selected, returns 0
	/// for a non-empty array and -1 for an empty one.
	/// </summary>
	public static int GetSelectedWidgetIndex(BackendWidgetInfoWrapper[] infos)
	{
		foreach (BackendWidgetInfoWrapper listInfo in infos)
		{
			if (listInfo.State.HasFlag(ItemState.Selected))
			{
				return listInfo.Index;
			}
		}

		return infos.Any() ? 0 : -1;
	}

	public static HitTestResult MakeHitInfoForIndex(int index, BackendWidgetInfoWrapper[] infos)
	{
		// index is used directly as an array position, so it must lie within infos.
		return MakeHitInfoForWidget(infos[index]);
	}

	public static HitTestResult MakeHitInfoForWidget(BackendWidgetInfoWrapper widget)
	{
		return new HitTestResult {
			Widget = widget
		};
	}
}
