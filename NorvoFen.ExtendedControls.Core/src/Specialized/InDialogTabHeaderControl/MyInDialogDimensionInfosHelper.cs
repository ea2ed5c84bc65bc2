/*
 * Supplies the fixed layout sizes for tab headers shown inside dialogs.
 */
using NorvoFen.ExtendedControls.Core.Specialized.GeneralChildTabHeaderControl;

namespace NorvoFen.ExtendedControls.Core.Specialized.InDialogTabHeaderControl
{
  internal static class MyInDialogDimensionInfosHelper
  {
    public static DimensionInfos GetDimensionInfos()
    {
        // Each call builds a new instance, so a caller changing its copy does not affect what
        // later calls return.
        var c = new DimensionInfos()
        {
          SelectedLineHeight = 2,
          OuterControlTotalHeight = 42,
          PaddingLeft = 16,
          PaddingRight = 16,
          DistanceBetweenItems = 6,
          TextPaddingLeft = 3,
          TextPaddingRight = 2,
          TextPaddingTop = 0,
          TextPaddingBottom = 0
        };
        return c;
    }
    }
}
