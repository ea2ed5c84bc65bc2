/*
 * Keeps header items in a layout order: each wrapper carries its info, layout index, tag, view
 * state, drag state and a unique string fixed at construction. The extension methods compare two
 * wrappers by null-ness first and then only by Index.
 */
using System;
using System.Diagnostics;

namespace SolsaRel.Specialized.HeaderArticle.TopSelection.BackendInfos
{
  /// <summary>
  /// Die einzelnen Info-Informationen werden in einer Layout-Reihenfolge angelegt.
  /// </summary>
  [DebuggerDisplay("Layout index = {Index}")]
  internal sealed class BackendHeaderItemWrapper
  {
    public string Unique { get; }

    public BackendHeaderItemWrapper()
    {
      // A new GUID string per instance, so two wrappers never share Unique even if they hold the
      // same info or Index.
      this.Unique = Guid.NewGuid().ToString();
    }

    public SolsaRel.Specialized.HeaderArticle.TopSelection.Configuration.BaseHeaderItemInfo UnderlyingInfo { get; set; }

    public int Index { get; set; }

    public object Tag { get; set; }


    public SolsaRel.Specialized.HeaderArticle.TopSelection.BackendViewInfos.ItemState State { get; set; }

    public SolsaRel.Specialized.HeaderArticle.TopSelection.BackendBase.DragState DragState { get; set; }
  }

  internal static class BackendInfoWrapperExtensions
  {
    public static bool WasChanged(this BackendHeaderItemWrapper before, BackendHeaderItemWrapper after)
    {
      if (before.IsEmpty() && after.IsEmpty())
        return false;

      if (before.IsEmpty() || after.IsEmpty())
        return true;

      // Only Index matters, so two different wrappers both at Index 2 count as unchanged.
      return before.Index != after.Index;
    }

    /// <summary>
    /// Empty means null, so both comparers accept null on either side without throwing.
    /// </summary>
    private static bool IsEmpty(this BackendHeaderItemWrapper one)
    {
      return one == null;
    }

    public static bool IsEqualTo(this BackendHeaderItemWrapper one, BackendHeaderItemWrapper two)
    {
      if (one.IsEmpty() && two.IsEmpty())
        return true;

      if (one.IsEmpty() || two.IsEmpty())
        return false;

      return one.Index == two.Index;
    }
  }
}
