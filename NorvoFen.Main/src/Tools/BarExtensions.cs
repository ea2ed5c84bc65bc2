using DevExpress.XtraBars;

namespace NorvoFen.Main.Tools
{
  /// <summary>
  /// Extension Methods for working with Bars of DevExpress.
  /// </summary>
  internal static class BarExtensions
  {
    /// <summary>
    /// Determines whether the specified Bar item is visible.
    /// </summary>
    /// <param name="item">The Bar item to check the visibility.</param>
    /// <returns>
    ///   <c>true</c> if the specified item is visible; otherwise, <c>false</c>.
    /// </returns>
    public static bool IsVisible(this BarItem item)
    {
      // Only Always counts as visible. OnlyInCustomizing and Never count as hidden, as does a null
      // item.
      return item != null && item.Visibility == BarItemVisibility.Always;
    }

    /// <summary>
    /// Enables or disables the Bar item's visibility.
    /// </summary>
    /// <param name="item">The Bar item to set the visibility.</param>
    /// <param name="visible">if set to <c>true</c> enables the visibility; otherwise, disables it.</param>
    public static void SetVisible(this BarItem item, bool visible)
    {
      // A null item is ignored, so callers can pass items that may not exist.
      if (item != null)
      {
        item.Visibility = visible
          ? BarItemVisibility.Always
          : BarItemVisibility.Never;
      }
    }
  }
}
