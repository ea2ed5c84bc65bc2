/*
 * Finds which wrapped layout is selected and builds a hit-test result for a given array position.
 */
using NorvoFen.ExtendedControls.Core.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.BackendInfos;
using NorvoFen.ExtendedControls.Core.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.BackendViewInfos;

namespace NorvoFen.ExtendedControls.Core.Specialized.LayoutDesigner.CombinedLargeLayoutSelection.BackendBase
{
  internal static class SelectionHelper
  {
    public static int GetSelectedLayoutIndex(BackendLayoutWrapper[] infos)
    {
      foreach (var layout in infos)
      {
        // The first item with the Selected flag wins; its own Index is returned, which need not
        // match its array position.
        if (layout.State.HasFlag(ItemState.Selected))
        {
            return layout.Index;
        }
      }

      // default to the first item
      return (infos.Length == 0) ? -1 : 0;
    }

    public static HitTestResult MakeHiInfoForIndex(int index, BackendLayoutWrapper[] infos)
    {
      // index must lie within infos; passing the -1 that an empty array yields would throw
      // IndexOutOfRangeException.
      var hitInfo = new HitTestResult()
      {
        Layout = infos[index]
      };
      return hitInfo;
    }
  }
}
